/*
 * Translates the ShadowStor SP_OBJECT_TYPE enum into the service's own ObjectType enum one member
 * at a time, so code using ObjectType works with it rather than with the interop type. The match
 * is by enum member, not by underlying number, so the two enums need not share numeric values.
 */
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;
using ShadowStor;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    internal class ObjectTypeAdapter : IAdapter<SP_OBJECT_TYPE, ObjectType>
    {
        #region IAdapter<SP_OBJECT_TYPE,ObjectType> interface implementation

        public ObjectType Convert(SP_OBJECT_TYPE source)
        {
            // Each case compares named SP_OBJECT_TYPE members, so if the interop assembly
            // renumbered its members the mapping here would still pair the same names.
            switch (source)
            {
                case SP_OBJECT_TYPE.spObjectInvalid:
                    return ObjectType.Invalid;
                case SP_OBJECT_TYPE.spObjectFS:
                    return ObjectType.FS;
                case SP_OBJECT_TYPE.spObjectVolume:
                    return ObjectType.Volume;
                case SP_OBJECT_TYPE.spObjectCD:
                    return ObjectType.CD;
                case SP_OBJECT_TYPE.spObjectNetwork:
                    return ObjectType.Network;
                case SP_OBJECT_TYPE.spObjectFTP:
                    return ObjectType.FTP;
                case SP_OBJECT_TYPE.spObjectImageLayout:
                    return ObjectType.ImageLayout;
                case SP_OBJECT_TYPE.spObjectImageSet:
                    return ObjectType.ImageSet;
                case SP_OBJECT_TYPE.spObjectDisk:
                    return ObjectType.Disk;
                case SP_OBJECT_TYPE.spObjectTask:
                    return ObjectType.Task;
                case SP_OBJECT_TYPE.spObjectTrigger:
                    return ObjectType.Trigger;
                case SP_OBJECT_TYPE.spObjectCommand:
                    return ObjectType.Command;
                case SP_OBJECT_TYPE.spObjectGroup:
                    return ObjectType.Group;
                case SP_OBJECT_TYPE.spObjectBackupHistory:
                    return ObjectType.BackupHistory;
                case SP_OBJECT_TYPE.spObjectLogs:
                    return ObjectType.Logs;
                case SP_OBJECT_TYPE.spObjectActivation:
                    return ObjectType.Activation;
                case SP_OBJECT_TYPE.spObjectFileFinder:
                    return ObjectType.FileFinder;
                case SP_OBJECT_TYPE.spObjectDOSnapshot:
                    return ObjectType.DOSnapshot;
                case SP_OBJECT_TYPE.spObjectService:
                    return ObjectType.Service;
                case SP_OBJECT_TYPE.spObjectNetworkNG:
                    return ObjectType.NetworkNG;
                // spObjectCount is not treated as invalid; it is passed through as its own
                // ObjectType.Count value.
                case SP_OBJECT_TYPE.spObjectCount:
                    return ObjectType.Count;
                // An SP_OBJECT_TYPE can hold any integer of its underlying type, so a value that
                // matches no named member lands here and returns Unknown, which is kept apart from
                // Invalid, the result for spObjectInvalid.
                default:
                    return ObjectType.Unknown;
            }
        }

        #endregion
    }
}

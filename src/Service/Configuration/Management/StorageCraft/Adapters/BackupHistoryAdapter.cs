/*
 * Builds a BackupHistory from a ShadowStor IHistoryItem, reading each property in its own try
 * block so that a failing read leaves only that field at its default while the rest are still
 * copied. The backup type and finish status are translated through BackupTypeAdapter and
 * BackupJobStatusAdapter, and fall back to Unknown when that step throws. A null item yields null.
 */
using System;
using System.Runtime.InteropServices;
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;
using ShadowStor;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    internal class BackupHistoryAdapter : IAdapter<IHistoryItem, BackupHistory>
    {
        #region IAdapter<IHistoryItem,BackupHistory> interface implementation

        public BackupHistory Convert(IHistoryItem source)
        {
            if (source == null)
                return null;

            IAdapter<int, BackupType> backupTypeAdapter = new BackupTypeAdapter();
            IAdapter<int, BackupJobStatus> backupJobStatusAdapter = new BackupJobStatusAdapter();

            var history = new BackupHistory();

            // Catching per property keeps one COMException from a getter from discarding the whole
            // record.
            try
            {
                history.Destination = source.DOPath;
            }
            catch (COMException)
            {
            }

            try
            {
                history.EndTime = source.FinishTime;
            }
            catch (COMException)
            {
            }
            try
            {
                history.StartTime = source.StartTime;
            }
            catch (COMException)
            {
            }

            try
            {
                history.TaskId = source.TaskID;
            }
            catch (COMException)
            {
            }

            // Here, and for the backup type below, any exception is swallowed, not only
            // COMException.
            try
            {
                history.Volume = source.srcPath;
            }
            catch (Exception)
            {
            }

            try
            {
                history.BackupType = backupTypeAdapter.Convert(source.type);
            }
            catch (Exception)
            {
                history.BackupType = BackupType.Unknown;
            }

            // Only COMException is caught here; any other exception from reading FinishStatus or
            // converting it reaches the caller.
            try
            {
                history.Status = backupJobStatusAdapter.Convert(source.FinishStatus);
            }
            catch (COMException)
            {
                history.Status = BackupJobStatus.Unknown;
            }

            return history;
        }

        #endregion
    }
}

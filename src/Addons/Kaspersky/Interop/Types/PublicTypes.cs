/*
 * Declares public integer-valued enums for task states and actions, schedule kinds, return codes,
 * storage file actions and profile settings.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Interop.Types
{
    /// <summary>
    /// Values are explicit and not contiguous, so casting an integer such as 5 or 6 gives an
    /// unnamed TaskState that a switch over these names will not match.
    /// </summary>
    public enum TaskState
    {
        Running = 1,
        Suspended = 2,
        Failed = 3,
        Completed = 4,
        Inactive = 7,
    }

    public enum TaskAction
    {
        Stop = 0,
        Suspend = 1,
        Resume = 2,
        Start = 5,
    }

    public enum ScheduleType
    {
        None = 0,
        Milliseconds = 1,
        EveryDay = 2,
        EveryWeek = 3,
        EveryMonth = 4,
        Seconds = 5,
        WeekDays = 6,
        MonthDays = 7,
    }

    /// <summary>
    /// Only two codes are named; any other integer cast to this type is still valid but has no
    /// name.
    /// </summary>
    public enum KnownReturnCodes
    {
        Success = 0,
        Timeout = 7000001,
    }

    public enum StorageFileAction
    {
        Scan = 0,
        Delete = 1,
        Restore = 2,
        DeleteFromList = 3,
        ExcludeFromScan = 4,
    }

    public enum FileStorageType
    {
        Quarantine = 0,
        Backup = 1,
        ActiveThreats = 2,
    }

    namespace Profile
    {
        public enum SecurityLevel
        {
            Recommended = 0,
            Custom = 1,
            Low = 2,
            High = 3,
        }

        public enum ValueType
        {
            Empty = 0,
            String = 1,
            Bool = 2,
            Int = 3,
            Long = 4,
            DateTime = 5,
            Binary = 7,
            Float = 8,
            Double = 9,
            Params = 10,
            Array = 11,
        }

        public enum SelectActionAutomatically
        {
            Auto = 1,
            Custom = 4,
        }
    }
}

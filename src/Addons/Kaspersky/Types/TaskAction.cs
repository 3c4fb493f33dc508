/*
 * Wraps the four interop task actions in shared instances, so callers can only pass Start, Stop,
 * Suspend or Resume.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Types
{
    using KasperskyInterop = ELLEDEX.Monitor.Addons.Kaspersky.Interop.Types;

    /// <summary>
    /// see: http://fileadmin-q.kaspersky.ru/resource/03/HTML//support/com/en-US/04/state/9_001/source/sync/KES8%20Programming%20Guide.htm#WeightedSearch(perform_Action)
    /// </summary>
    public class TaskAction
    {
        private TaskAction(KasperskyInterop.TaskAction action)
        {
            InteropType = action;
        }
        
        internal KasperskyInterop.TaskAction InteropType { get; }
        
        public static readonly TaskAction Start = new TaskAction(KasperskyInterop.TaskAction.Start);

        public static readonly TaskAction Stop = new TaskAction(KasperskyInterop.TaskAction.Stop);

        public static readonly TaskAction Suspend = new TaskAction(KasperskyInterop.TaskAction.Suspend);

        public static readonly TaskAction Resume = new TaskAction(KasperskyInterop.TaskAction.Resume);

        /// <summary>
        /// Must stay below the four fields: static initializers run in textual order, and an
        /// earlier position would fill the array with nulls.
        /// </summary>
        public static TaskAction[] All = { Start, Stop, Suspend, Resume };
    }
}

/*
 * Pairs a native task pointer with a ManagedSchedule that the constructor creates, so Schedule is
 * never null after construction. Init must follow construction. One overload adopts both a task
 * pointer and a schedule pointer. One adopts only the task and leaves Schedule as it was. The
 * parameterless one creates both natively. An explicit Dispose calls InternalDispose.
 */
using System;

namespace ELLEDEX.Monitor.Addons.Kaspersky.Interop
{
    public partial class ManagedTaskScheduler : IDisposable
    {
        internal ManagedTaskScheduler()
        {
            this.Schedule = new ManagedSchedule();
        }

        internal unsafe void Init(KLSCH.Task* r_unmanagedTaskScheduler, KLSCH.Schedule* r_unmanagedSchedule)
        {
            if (r_unmanagedTaskScheduler == null)
            {
                throw new ArgumentNullException("r_unmanagedTaskScheduler", "Invalid unmanaged task scheduler.");
            }
            // Both pointers are checked before either is stored, so a null schedule leaves the
            // task field unchanged.
            if (r_unmanagedSchedule == null)
            {
                throw new ArgumentNullException("r_unmanagedSchedule", "Invalid unmanaged task schedule.");
            }
            m_unmanagedTaskScheduler = r_unmanagedTaskScheduler;
            this.Schedule.Init(r_unmanagedSchedule);
        }

        internal unsafe void Init(KLSCH.Task* r_unmanagedTaskScheduler)
        {
            if (r_unmanagedTaskScheduler == null)
            {
                throw new ArgumentNullException("r_unmanagedTaskScheduler", "Invalid unmanaged task scheduler.");
            }
            // Schedule keeps whatever pointer it had, which is none unless an earlier Init set
            // one.
            m_unmanagedTaskScheduler = r_unmanagedTaskScheduler;
        }

        internal unsafe void Init()
        {
            m_unmanagedTaskScheduler = Module1.KLSCH_CreateTask();
            this.Schedule.Init();
        }

        protected virtual void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                this.InternalDispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public ManagedSchedule Schedule;
        internal unsafe KLSCH.Task* m_unmanagedTaskScheduler;
    }
}

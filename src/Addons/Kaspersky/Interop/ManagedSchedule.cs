/*
 * Holds a native schedule pointer for a managed caller. After construction, one Init overload
 * adopts an existing non-null pointer and the other asks the native module for an empty schedule.
 * An explicit Dispose calls InternalDispose.
 */
using System;

namespace ELLEDEX.Monitor.Addons.Kaspersky.Interop
{
    public partial class ManagedSchedule : IDisposable
    {
        internal ManagedSchedule()
        {
        }

        internal unsafe void Init(KLSCH.Schedule* r_unmanagedSchedule)
        {
            if (r_unmanagedSchedule == null)
            {
                throw new ArgumentNullException("r_unmanagedSchedule", "Invalid unmanaged schedule.");
            }
            m_unmanagedSchedule = r_unmanagedSchedule;
        }

        internal unsafe void Init()
        {
            // Unlike the other overload, this stores the returned pointer without a null check.
            m_unmanagedSchedule = Module1.KLSCH_CreateEmptySchedule();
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

        internal unsafe KLSCH.Schedule* m_unmanagedSchedule;
    }
}

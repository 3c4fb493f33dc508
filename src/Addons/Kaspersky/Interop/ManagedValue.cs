namespace ELLEDEX.Monitor.Addons.Kaspersky.Interop
{
    using System;

    public class ManagedValue : IDisposable
    {
        /// <summary>
        /// The native value is released only when isUserCall is true, and once: the pointer is
        /// cleared then. With false, nothing native is touched.
        /// </summary>
        protected virtual void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                unsafe
                {
                    if (m_unmanagedValue != null)
                    {
                        KLPAR.Value_Release(m_unmanagedValue);
                        m_unmanagedValue = null;
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal unsafe KLPAR.Value* m_unmanagedValue;
    }
}

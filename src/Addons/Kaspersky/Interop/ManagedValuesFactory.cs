namespace ELLEDEX.Monitor.Addons.Kaspersky.Interop
{
    using System;

    public class ManagedValuesFactory : IDisposable
    {
        /// <summary>
        /// The native factory is destroyed only on the first explicit Dispose; the pointer is
        /// cleared then, so a second Dispose frees nothing. With false, nothing native is freed.
        /// </summary>
        protected virtual void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                unsafe
                {
                    if (m_unmanagedFactory != null)
                    {
                        KLPAR.ValuesFactory_Destroy(m_unmanagedFactory);
                        m_unmanagedFactory = null;
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe KLPAR.ValuesFactory* m_unmanagedFactory;
    }
}

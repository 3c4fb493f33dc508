namespace ELLEDEX.Monitor.Addons.Kaspersky.Interop
{
    using System;

    public class ManagedValuesFactory : IDisposable
    {
        /// <summary>
        /// The native factory is destroyed only on an explicit Dispose. With false, nothing native
        /// is freed.
        /// </summary>
        protected virtual void Dispose(bool isUserCall)
        {
            if (isUserCall)
            {
                unsafe
                {
                    KLPAR.ValuesFactory_Destroy(m_unmanagedFactory);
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

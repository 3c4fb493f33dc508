/*
 * Wraps native library setup and teardown in a disposable object: the constructor initializes and
 * then checks the last error, and an explicit Dispose deinitializes.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Interop
{
    using System;
    using System.Runtime.ExceptionServices;

    internal class ManagedKLCSKCA : IDisposable
    {
        public ManagedKLCSKCA()
        {
            Module1.KLCSKCA_Initialize();
            // A nonzero last error right after the initialize call counts as failure, so the
            // constructor throws and no object exists to be disposed.
            if (Module1.GetLastError() != 0)
            {
                throw new Exception("Failed to initialize the integration libraries.");
            }
        }
        
        private void InternalDispose()
        {
            Module1.KLCSKCA_Deinitialize();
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
    }
}

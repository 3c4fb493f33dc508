/*
 * Logging contract that records either a plain text message or an exception.
 */
using System;

namespace ELLEDEX.Monitor.Addons.Kaspersky.Logging
{
    public interface ILoggingFacade
    {
        void Log(string message);
        void Log(Exception ex);
    }
}

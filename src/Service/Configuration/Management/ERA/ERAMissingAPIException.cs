using System;

namespace ELLEDEX.Monitor.Service.Configuration.Management.ERA
{
    /// <summary>
    /// The ERA server's API is not available on this machine.
    /// </summary>
    public class ERAMissingAPIException : Exception
    {
    }
}

using System;
using System.Diagnostics;

namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// The agent's trace log: one line per message, with the time and the source that wrote it.
    /// </summary>
    public static class TraceLog
    {
        public static void Trace(string source, string message, bool isError)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + source + "] " + message;

            if (isError)
                System.Diagnostics.Trace.TraceError(line);
            else
                System.Diagnostics.Trace.WriteLine(line);
        }
    }
}

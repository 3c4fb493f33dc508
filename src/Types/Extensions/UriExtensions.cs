using System;

namespace ELLEDEX.Monitor.Types.Extensions
{
    public static class UriExtensions
    {
        /// <summary>
        /// Returns the same address with the given port.
        /// </summary>
        public static Uri SetPort(this Uri uri, int port)
        {
            return new UriBuilder(uri) { Port = port }.Uri;
        }
    }
}

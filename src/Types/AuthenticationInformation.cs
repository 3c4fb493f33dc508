using System;

namespace ELLEDEX.Monitor.Types
{
    /// <summary>
    /// How the remote desktop session was authenticated, handed on with RDStartArguments.
    /// </summary>
    [Serializable]
    public class AuthenticationInformation
    {
    }
}

using ELLEDEX.Monitor.CommandTypes.Operations;

namespace ELLEDEX.Monitor.Service.Configuration.Management.ERA
{
    /// <summary>
    /// What the ERA server administers. A failed request is reported through IsError and ErrorMessage.
    /// </summary>
    public class ERAOverview : OperationResult
    {
        public int Clients;
        public int ClientsWithThreats;
    }
}

/*
 * Reports an install or uninstall: whether a reboot is needed, and the exit code.
 */
namespace ELLEDEX.Monitor.CommandTypes.Operations
{
    public class MaintenanceResult : OperationResult
    {
        public bool RebootRequired;
        public int ExitCode;
    }
}

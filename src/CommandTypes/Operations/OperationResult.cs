/*
 * Base of every reply type here: IsError marks a failed call, and ErrorMessage accompanies it.
 */
namespace ELLEDEX.Monitor.CommandTypes.Operations
{
    public class OperationResult
    {
        public bool IsError;
        public string ErrorMessage;
    }
}

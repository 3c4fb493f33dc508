/*
 * Adds an integer reply, such as a count, to the shared error fields.
 */
namespace ELLEDEX.Monitor.CommandTypes.Operations
{
    public class IntegerResult : OperationResult
    {
        public int Result;
    }
}

/*
 * Adds a string reply, such as a CLI variable's value, to the error fields.
 */
namespace ELLEDEX.Monitor.CommandTypes.Operations
{
    public class StringResult : OperationResult
    {
        public string Result;
    }
}

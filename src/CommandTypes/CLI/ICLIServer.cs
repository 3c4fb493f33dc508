/*
 * Session-bound contract for a command-line client. TestConnection returns nothing, so a call
 * completing is its only signal. GetVariable and SetVariable each take a cookie string.
 */
using System.ServiceModel;
using ELLEDEX.Monitor.CommandTypes.Operations;

namespace ELLEDEX.Monitor.CommandTypes.CLI
{
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface ICLIServer
    {
        [OperationContract]
        void TestConnection();

        [OperationContract]
        StringResult GetVariable(string cookie, string variableName);

        [OperationContract]     
        BooleanResult SetVariable(string cookie, string variableName, string value);
    }
}

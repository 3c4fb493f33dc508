/*
 * WCF endpoint behavior that installs VersionHeaderMessageInspector on the client runtime, so that
 * each request sent through the endpoint carries the version header. Validate,
 * AddBindingParameters and ApplyDispatchBehavior do nothing, because the behavior affects only the
 * client side.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API
{
    class VersionHeaderBehavior : IEndpointBehavior
    {
        // IEndpointBehavior Members ///////////////////////////////////////////////////////////////////////////////

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Runs once when the client channel is built; each request on it then passes through
            // the inspector's BeforeSendRequest.
            clientRuntime.MessageInspectors.Add(new VersionHeaderMessageInspector());
        }
    }
}

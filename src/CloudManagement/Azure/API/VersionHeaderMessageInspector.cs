/*
 * Client message inspector that makes sure each outgoing WCF request carries the x-ms-version HTTP
 * header. If the message already has HTTP request properties, it fills in the header only when it
 * is missing or empty. Otherwise it attaches a new property holding the header. Replies are left
 * untouched.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API
{
    class VersionHeaderMessageInspector : IClientMessageInspector
    {
        const string SERVICE_VERSION_HEADER = "x-ms-version";
        /// <summary>
        /// A version value set earlier by a caller takes precedence over this one, because the
        /// header is only written when empty.
        /// </summary>
        const string SERVICE_VERSION_VALUE = "2012-08-01";

        #region IClientMessageInspector Members

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty httpRequestMessage;

            object httpRequestMessageObject;
            // The HTTP request property may be absent when no earlier code has set any HTTP
            // headers on the message.
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out httpRequestMessageObject))
            {
                httpRequestMessage = httpRequestMessageObject as HttpRequestMessageProperty;
                // An existing non-empty header is kept. For example, a message that already has
                // x-ms-version set to another value is sent unchanged.
                if (httpRequestMessage != null && string.IsNullOrEmpty(httpRequestMessage.Headers[SERVICE_VERSION_HEADER]))
                   httpRequestMessage.Headers[SERVICE_VERSION_HEADER] = SERVICE_VERSION_VALUE;
            }
            else
            {
                // Adding the property under HttpRequestMessageProperty.Name lets the HTTP
                // transport read these headers when it sends the request.
                httpRequestMessage = new HttpRequestMessageProperty();
                httpRequestMessage.Headers.Add(SERVICE_VERSION_HEADER, SERVICE_VERSION_VALUE);
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessage);
            }
            
            // The null correlation state reaches AfterReceiveReply, which ignores it.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        #endregion
    }
}

/*
 * Talks to the Autotask SOAP service. Call wraps one operation in an envelope with the integration
 * code header, posts it with HTTP Basic credentials through the chosen proxy, and returns the
 * operation's Result element or throws. GetAccounts and GetQueues each make one call and map the
 * reply to Account and Queue values, and TestConnection uses both. Username and Password must be
 * set before any call; AccountId and QueueId matter only to TestConnection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using ELLEDEX.Monitor.Autotask.Types;

namespace ELLEDEX.Monitor.Autotask
{
    /// <summary>
    /// Reads accounts and ticket queues from the Autotask web service (SOAP, API v1.6) with the user's
    /// credentials. A service error is thrown as an exception whose message carries the service's
    /// text after "[Message] =>".
    /// </summary>
    public class AutotaskManager
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Atws = "http://autotask.net/ATWS/v1_6/";

        /// <summary>
        /// The application setting AutotaskWebServiceAddress, else the Autotask web service.
        /// </summary>
        internal static string WebServiceAddress = ConfigurationManager.AppSettings["AutotaskWebServiceAddress"] ?? "https://webservices.autotask.net/atservices/1.6/atws.asmx";

        private readonly WebProxy proxy;
        private readonly bool useDefaultProxy;

        public AutotaskManager(WebProxy proxy, bool useDefaultProxy)
        {
            this.proxy = proxy;
            this.useDefaultProxy = useDefaultProxy;
        }

        public string Username { get; set; }
        public string Password { get; set; }
        public string AccountId { get; set; }
        public string QueueId { get; set; }

        public ICollection<Account> GetAccounts()
        {
            // The query asks for every account whose id is greater than 0. It goes as CDATA so its
            // markup is sent as text rather than escaped.
            XElement result = this.Call("query", new XElement(Atws + "sXML",
                new XCData("<queryxml><entity>Account</entity><query><field>id<expression op=\"greaterthan\">0</expression></field></query></queryxml>")));

            return result.Descendants(Atws + "Entity")
                .Select(entity => new Account((string)entity.Element(Atws + "id"), (string)entity.Element(Atws + "AccountName"), null))
                .ToList();
        }

        /// <summary>
        /// The queues are the pick list of the ticket's QueueID field.
        /// </summary>
        public ICollection<Queue> GetQueues()
        {
            XElement result = this.Call("GetFieldInfo", new XElement(Atws + "psObjectType", "Ticket"));

            // Only direct Field children of the result are searched. Each PickListValue under the
            // QueueID field becomes a queue, with its Value as id and its Label as name.
            return result.Elements(Atws + "Field")
                .Where(field => (string)field.Element(Atws + "Name") == "QueueID")
                .Descendants(Atws + "PickListValue")
                .Select(value => new Queue((string)value.Element(Atws + "Value"), (string)value.Element(Atws + "Label"), null))
                .ToList();
        }

        /// <summary>
        /// The connection test: the credentials are accepted and the chosen account and queue exist.
        /// </summary>
        public void TestConnection()
        {
            // Ids are compared as ordinal strings, so "12" does not match " 12". The account check
            // runs first, so a bad account hides a bad queue.
            if (!this.GetAccounts().Any(account => account.Id == this.AccountId))
                throw new Exception("The Autotask account " + this.AccountId + " does not exist.");

            if (!this.GetQueues().Any(queue => queue.Id == this.QueueId))
                throw new Exception("The Autotask ticket queue " + this.QueueId + " does not exist.");
        }

        private XElement Call(string operation, XElement parameter)
        {
            var envelope = new XElement(Soap + "Envelope",
                new XElement(Soap + "Header",
                    new XElement(Atws + "AutotaskIntegrations", new XElement(Atws + "IntegrationCode", GlobalBuildConfig.AutotaskIntegrationCode))),
                new XElement(Soap + "Body", new XElement(Atws + operation, parameter)));

            var request = (HttpWebRequest)WebRequest.Create(WebServiceAddress);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // For the operation query, the header is the namespace followed by query, wrapped in
            // double quotes.
            request.Headers["SOAPAction"] = "\"" + Atws.NamespaceName + operation + "\"";
            // The credentials are the UTF-8 bytes of user:password in Base64; for user a and
            // password b this gives YTpi.
            request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(this.Username + ":" + this.Password));
            // With useDefaultProxy the system proxy is used and the passed proxy is ignored.
            // Otherwise the passed proxy is used, and null there means a direct connection.
            request.Proxy = this.useDefaultProxy ? WebRequest.GetSystemWebProxy() : this.proxy;

            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            using (var stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            XElement response;
            try
            {
                using (WebResponse webResponse = request.GetResponse())
                {
                    response = XElement.Load(webResponse.GetResponseStream());
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // An HTTP error that has a body, such as a SOAP fault, is rethrown with that body
                // after [Message] =>. A failure with no response, such as a refused connection,
                // skips this catch and propagates as the WebException.
                using (var reader = new System.IO.StreamReader(ex.Response.GetResponseStream()))
                {
                    throw new Exception("Autotask web service error: [Message] => " + reader.ReadToEnd(), ex);
                }
            }

            // Single throws unless the reply holds exactly one Result element for the operation.
            XElement result = response.Descendants(Atws + operation + "Result").Single();
            // Each ATWSError inside an otherwise successful reply adds its Message. Two errors
            // give one exception whose text holds both, separated by a space.
            var errors = result.Descendants(Atws + "ATWSError").Select(error => "[Message] => " + (string)error.Element(Atws + "Message")).ToList();
            if (errors.Count > 0)
                throw new Exception("Autotask web service error: " + string.Join(" ", errors));

            return result;
        }
    }
}

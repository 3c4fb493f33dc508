/*
 * Fetches two counts from an ERA server with one HTTP GET: the number of clients and the number of
 * clients with threats. It returns them in an ERAOverview. The logon kind travels as a query
 * parameter and the credentials travel in a Basic authorization header. Every failure is caught
 * and recorded in the result rather than thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ELLEDEX.Monitor.Service.Configuration.Management.ERA
{
    /// <summary>
    /// Talks to an ESET Remote Administrator server over HTTP at server:port, logging on with the
    /// credentials as an ERA user or, with Windows authentication, as a domain\user.
    /// </summary>
    public class ERAManager
    {
        private readonly string server;
        private readonly string user;
        private readonly string password;
        private readonly int port;
        private readonly bool windowsAuthentication;

        public ERAManager(string server, string user, string password, int port, bool windowsAuthentication)
        {
            this.server = server;
            this.user = user;
            this.password = password;
            this.port = port;
            this.windowsAuthentication = windowsAuthentication;
        }

        /// <summary>
        /// Never throws: a refused logon carries the server's message, no answer the transport's.
        /// </summary>
        public ERAOverview GetOverview()
        {
            var overview = new ERAOverview();
            try
            {
                // The address uses http on the given port with the path overview, and its query is
                // logon=windows or logon=era.
                var address = new UriBuilder(Uri.UriSchemeHttp, this.server, this.port, "overview")
                {
                    Query = "logon=" + (this.windowsAuthentication ? "windows" : "era")
                };
                var request = (HttpWebRequest)WebRequest.Create(address.Uri);
                // Timeout is in milliseconds, so a server that gives no answer within 15 seconds
                // ends in the general catch below with the timeout's message.
                request.Timeout = 15000;
                // The user and password are joined by a colon, UTF-8 encoded and then Base64
                // encoded; for example, user a and password b give Basic YTpi.
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(this.user + ":" + this.password));

                using (WebResponse response = request.GetResponse())
                {
                    XElement root = XElement.Load(response.GetResponseStream());
                    // Casting an XElement to int throws when the element is missing or is not an
                    // integer, which lands in the general catch; Clients may therefore already be
                    // set when IsError is true.
                    overview.Clients = (int)root.Element("Clients");
                    overview.ClientsWithThreats = (int)root.Element("ClientsWithThreats");
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                overview.IsError = true;
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                {
                    overview.ErrorMessage = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                overview.IsError = true;
                overview.ErrorMessage = ex.Message;
            }

            return overview;
        }
    }
}

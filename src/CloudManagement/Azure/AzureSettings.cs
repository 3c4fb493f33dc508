using System.Security.Cryptography.X509Certificates;

namespace ELLEDEX.Monitor.CloudManagement.Azure
{
    /// <summary>
    /// One Azure subscription and the management certificate used to reach it.
    /// </summary>
    public class AzureSettings
    {
        public string Name { get; set; }
        public string SubscriptionID { get; set; }
        public X509Certificate2 ClientCertificate { get; set; }
    }
}

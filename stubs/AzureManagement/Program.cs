// Stand-in for the Azure Service Management REST API, which cannot be reached here. It serves, over
// HTTPS on a loopback address, the read operations the Azure panel's connection test makes, building
// each answer from the request and from the subscriptions file it is started with. It checks the
// x-ms-version header and the client certificate, which must be one of the management certificates
// (.cer files) in the folder it is given, read at each request; it answers a missing or unknown
// certificate, unknown subscriptions and paths with an error status and an Error body.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Mono.Security.Interface;

public sealed class AzureManagementStandIn : LoopbackServer
{
    private static readonly XNamespace Ns = "http://schemas.microsoft.com/windowsazure";
    private static readonly XNamespace I = "http://www.w3.org/2001/XMLSchema-instance";

    private readonly XElement data;
    private readonly string certificates;

    /// <summary>
    /// Serves at the prefix (for example https://127.0.0.1:8790/) until disposed, to clients whose
    /// certificate is in the certificates folder.
    /// </summary>
    public AzureManagementStandIn(string prefix, XElement subscriptions, string certificates)
    {
        data = subscriptions;
        this.certificates = certificates;
        Start(prefix);
    }

    public static void Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : "https://127.0.0.1:8790/";
        string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "subscriptions.xml");
        string certificates = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "certificates");

        new AzureManagementStandIn(prefix, XElement.Load(file), certificates);
        Console.WriteLine("Azure Service Management stand-in at " + prefix + " with " + file + ", certificates in " + certificates);
        Thread.Sleep(Timeout.Infinite);
    }

    protected override byte[] Answer(HttpListenerContext context)
    {
        int status = 200;
        XElement body;
        try
        {
            body = Answer(context.Request, MonoTlsProviderFactory.GetMonoSslStream(context)?.RemoteCertificate, ref status);
        }
        catch (Exception ex)
        {
            status = 500;
            body = Error("InternalError", ex.Message);
        }

        context.Response.StatusCode = status;
        context.Response.ContentType = "application/xml; charset=utf-8";
        // Mono's client reuses an open connection whatever certificate the next request carries, so
        // each connection is closed after one answer and every request shows its own certificate.
        context.Response.KeepAlive = false;
        return Encoding.UTF8.GetBytes(body.ToString(SaveOptions.DisableFormatting));
    }

    private XElement Answer(HttpListenerRequest request, X509Certificate client, ref int status)
    {
        if (string.IsNullOrEmpty(request.Headers["x-ms-version"]))
        {
            status = 400;
            return Error("MissingOrInvalidRequiredHeader", "A required header representing service version is missing.");
        }

        string[] path = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
        XElement subscription = data.Elements("Subscription").FirstOrDefault(s => (string)s.Attribute("Id") == path[0]);
        if (subscription == null || !Uploaded(client))
        {
            status = 403;
            return Error("ForbiddenError", "The server failed to authenticate the request. Verify that the certificate is valid and is associated with this subscription.");
        }

        // Only GET is answered; any other method falls through to 404 ResourceNotFound, whereas
        // the real Service Management API also carries out create, update and delete operations.
        if (request.HttpMethod == "GET")
        {
            // SubscriptionStatus is always Active here, whatever the subscriptions file holds,
            // while the real API reports the subscription's actual status.
            if (path.Length == 1)
                return new XElement(Ns + "Subscription",
                    new XElement(Ns + "SubscriptionID", path[0]),
                    new XElement(Ns + "SubscriptionName", (string)subscription.Attribute("Name")),
                    new XElement(Ns + "SubscriptionStatus", "Active"));

            if (path.Length == 3 && path[1] == "services" && path[2] == "hostedservices")
                return new XElement(Ns + "HostedServices", new XAttribute(XNamespace.Xmlns + "i", I),
                    subscription.Elements("HostedService").Select(s => HostedService(request, s, false)));

            XElement service = path.Length >= 4 && path[1] == "services" && path[2] == "hostedservices"
                ? subscription.Elements("HostedService").FirstOrDefault(s => (string)s.Attribute("Name") == path[3])
                : null;

            if (service != null && path.Length == 4)
            {
                bool embedDetail = string.Equals(request.QueryString["embed-detail"], "true", StringComparison.OrdinalIgnoreCase);
                return WithInstanceNamespace(HostedService(request, service, embedDetail));
            }

            XElement deployment = service != null && path.Length >= 6 && path[4] == "deployments"
                ? service.Elements("Deployment").FirstOrDefault(d => (string)d.Attribute("Name") == path[5])
                : null;

            if (deployment != null && path.Length == 6)
                return WithInstanceNamespace(Deployment(deployment));

            XElement role = deployment != null && path.Length == 8 && path[6] == "roles"
                ? deployment.Elements("Role").FirstOrDefault(r => (string)r.Attribute("Name") == path[7] && (string)r.Attribute("Type") == "PersistentVMRole")
                : null;

            if (role != null)
                return WithInstanceNamespace(new XElement(Ns + "PersistentVMRole", RoleContent(role)));
        }

        status = 404;
        return Error("ResourceNotFound", "The requested resource does not exist: " + request.HttpMethod + " " + request.Url.AbsolutePath);
    }

    private bool Uploaded(X509Certificate client)
    {
        return client != null && Directory.Exists(certificates) && Directory.GetFiles(certificates, "*.cer")
            .Any(file => new X509Certificate2(file).GetCertHashString() == client.GetCertHashString());
    }

    private static XElement HostedService(HttpListenerRequest request, XElement service, bool embedDetail)
    {
        // Description is always empty and Status always Created in this stub; the real API returns
        // the service's stored description and current status.
        var element = new XElement(Ns + "HostedService",
            new XElement(Ns + "Url", new Uri(request.Url, "/" + request.Url.AbsolutePath.Split('/')[1] + "/services/hostedservices/" + (string)service.Attribute("Name"))),
            new XElement(Ns + "ServiceName", (string)service.Attribute("Name")),
            new XElement(Ns + "HostedServiceProperties",
                new XElement(Ns + "Description", ""),
                new XElement(Ns + "Location", (string)service.Attribute("Location")),
                new XElement(Ns + "Status", "Created")));

        if (embedDetail)
            element.Add(new XElement(Ns + "Deployments", service.Elements("Deployment").Select(Deployment)));

        return element;
    }

    private static XElement Deployment(XElement deployment)
    {
        // Deployment Status is always Running in this stub, unlike the real API, which reports the
        // deployment's current state.
        return new XElement(Ns + "Deployment",
            new XElement(Ns + "Name", (string)deployment.Attribute("Name")),
            new XElement(Ns + "DeploymentSlot", (string)deployment.Attribute("Slot")),
            new XElement(Ns + "Status", "Running"),
            new XElement(Ns + "RoleInstanceList", deployment.Elements("Role").SelectMany(role => role.Elements("Instance").Select(instance =>
                new XElement(Ns + "RoleInstance",
                    new XElement(Ns + "RoleName", (string)role.Attribute("Name")),
                    new XElement(Ns + "InstanceName", (string)instance.Attribute("Name")),
                    new XElement(Ns + "InstanceStatus", (string)instance.Attribute("Status")),
                    new XElement(Ns + "InstanceSize", (string)role.Attribute("Size")),
                    new XElement(Ns + "IpAddress", (string)instance.Attribute("IpAddress")),
                    new XElement(Ns + "InstanceEndpoints", instance.Elements("Endpoint").Select(endpoint =>
                        new XElement(Ns + "InstanceEndpoint",
                            new XElement(Ns + "Name", (string)endpoint.Attribute("Name")),
                            new XElement(Ns + "Vip", (string)endpoint.Attribute("Vip")),
                            new XElement(Ns + "PublicPort", (string)endpoint.Attribute("PublicPort")),
                            new XElement(Ns + "LocalPort", (string)endpoint.Attribute("LocalPort")),
                            new XElement(Ns + "Protocol", (string)endpoint.Attribute("Protocol"))))),
                    new XElement(Ns + "PowerState", (string)instance.Attribute("PowerState")),
                    new XElement(Ns + "HostName", (string)instance.Attribute("HostName")))))),
            new XElement(Ns + "RoleList", deployment.Elements("Role").Select(role =>
                new XElement(Ns + "Role",
                    (string)role.Attribute("Type") == "PersistentVMRole" ? new XAttribute(I + "type", "PersistentVMRole") : null,
                    RoleContent(role)))));
    }

    private static object[] RoleContent(XElement role)
    {
        XElement osDisk = role.Element("OSDisk");
        // OsVersion is always empty, and HostCaching is fixed at None for data disks and ReadWrite
        // for the OS disk, whereas the real API returns each role's configured values.
        return new object[]
        {
            new XElement(Ns + "RoleName", (string)role.Attribute("Name")),
            new XElement(Ns + "OsVersion", ""),
            new XElement(Ns + "RoleType", (string)role.Attribute("Type")),
            new XElement(Ns + "ConfigurationSets",
                new XElement(Ns + "ConfigurationSet", new XAttribute(I + "type", "NetworkConfigurationSet"),
                    new XElement(Ns + "ConfigurationSetType", "NetworkConfiguration"),
                    new XElement(Ns + "InputEndpoints", role.Elements("Instance").Elements("Endpoint").Select(endpoint =>
                        new XElement(Ns + "InputEndpoint",
                            new XElement(Ns + "LocalPort", (string)endpoint.Attribute("LocalPort")),
                            new XElement(Ns + "Name", (string)endpoint.Attribute("Name")),
                            new XElement(Ns + "Port", (string)endpoint.Attribute("PublicPort")),
                            new XElement(Ns + "Protocol", (string)endpoint.Attribute("Protocol")),
                            new XElement(Ns + "Vip", (string)endpoint.Attribute("Vip"))))))),
            new XElement(Ns + "DataVirtualHardDisks", role.Elements("DataDisk").Select(disk =>
                new XElement(Ns + "DataVirtualHardDisk",
                    new XElement(Ns + "HostCaching", "None"),
                    new XElement(Ns + "DiskLabel", (string)disk.Attribute("Label")),
                    new XElement(Ns + "DiskName", (string)disk.Attribute("Name"))))),
            osDisk == null ? null : new XElement(Ns + "OSVirtualHardDisk",
                new XElement(Ns + "HostCaching", "ReadWrite"),
                new XElement(Ns + "DiskLabel", (string)osDisk.Attribute("Label")),
                new XElement(Ns + "DiskName", (string)osDisk.Attribute("Name")),
                new XElement(Ns + "SourceImageName", (string)osDisk.Attribute("SourceImage"))),
            new XElement(Ns + "RoleSize", (string)role.Attribute("Size")),
        };
    }

    private static XElement WithInstanceNamespace(XElement element)
    {
        element.Add(new XAttribute(XNamespace.Xmlns + "i", I));
        return element;
    }

    private static XElement Error(string code, string message)
    {
        return new XElement(Ns + "Error", new XElement(Ns + "Code", code), new XElement(Ns + "Message", message));
    }
}

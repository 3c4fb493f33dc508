// Stand-in for the vendor's server, which cannot be reached here. On a loopback address it answers
// what the Manager asks of it: module information (GET modules/{id}), the module packages
// (GET packages/{file}) and the newest agent version (GET agent/version). The modules offered are
// the packages in the folder it is given, named {id}_{version}.zip.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public sealed class VendorServerStandIn : LoopbackServer
{
    private readonly string prefix;
    private readonly string packages;
    private readonly string agentVersion;

    public VendorServerStandIn(string prefix, string packages, string agentVersion)
    {
        this.prefix = prefix;
        this.packages = packages;
        this.agentVersion = agentVersion;
        Start(prefix);
    }

    /// <summary>
    /// VendorServer.exe prefix packagesFolder newestAgentVersion
    /// </summary>
    public static void Main(string[] args)
    {
        new VendorServerStandIn(args[0], args[1], args[2]);
        Console.WriteLine("Vendor server stand-in at " + args[0] + " serving " + args[1] + ", newest agent " + args[2]);
        Thread.Sleep(Timeout.Infinite);
    }

    protected override byte[] Answer(HttpListenerContext context)
    {
        string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');

        if (path.Length == 2 && path[0] == "modules")
        {
            var newest = Directory.GetFiles(packages, path[1] + "_*.zip")
                .Select(Path.GetFileName)
                .OrderByDescending(file => new Version(Path.GetFileNameWithoutExtension(file).Split('_')[1]))
                .FirstOrDefault();
            if (newest != null)
                return Encoding.UTF8.GetBytes("<ServerModuleInfo><Id>" + path[1] + "</Id><Version>" + Path.GetFileNameWithoutExtension(newest).Split('_')[1] +
                    "</Version><DownloadUrl>" + prefix + "packages/" + newest + "</DownloadUrl></ServerModuleInfo>");
        }
        else if (path.Length == 2 && path[0] == "packages" && File.Exists(Path.Combine(packages, Path.GetFileName(path[1]))))
        {
            return File.ReadAllBytes(Path.Combine(packages, Path.GetFileName(path[1])));
        }
        else if (path.Length == 2 && path[0] == "agent" && path[1] == "version")
        {
            return Encoding.UTF8.GetBytes(agentVersion);
        }

        context.Response.StatusCode = 404;
        return Encoding.UTF8.GetBytes("Not found.");
    }
}

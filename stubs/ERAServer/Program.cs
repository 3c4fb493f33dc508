// Stand-in for an ESET Remote Administrator server, which cannot be had here. It answers, on a
// loopback address over HTTP, the overview request of the Manager's ERA connection test: it accepts
// the one logon it is started with (user, password and logon kind, era or windows) and answers with
// the client counts it is given; any other logon gets 401 and the server's message.
using System;
using System.Net;
using System.Text;
using System.Threading;

public sealed class ERAServerStandIn : LoopbackServer
{
    private readonly string user;
    private readonly string password;
    private readonly string logon;
    private readonly int clients;
    private readonly int clientsWithThreats;

    public ERAServerStandIn(string prefix, string user, string password, string logon, int clients, int clientsWithThreats)
    {
        this.user = user;
        this.password = password;
        this.logon = logon;
        this.clients = clients;
        this.clientsWithThreats = clientsWithThreats;
        Start(prefix);
    }

    /// <summary>
    /// ERAServer.exe prefix user password era|windows clients clientsWithThreats
    /// </summary>
    public static void Main(string[] args)
    {
        new ERAServerStandIn(args[0], args[1], args[2], args[3], int.Parse(args[4]), int.Parse(args[5]));
        Console.WriteLine("ERA server stand-in at " + args[0] + " for " + args[3] + " user " + args[1]);
        Thread.Sleep(Timeout.Infinite);
    }

    protected override byte[] Answer(HttpListenerContext context)
    {
        string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
        string body;
        if (context.Request.Url.AbsolutePath != "/overview")
        {
            context.Response.StatusCode = 404;
            body = "Unknown request.";
        }
        else if (context.Request.Headers["Authorization"] != expected || context.Request.QueryString["logon"] != logon)
        {
            context.Response.StatusCode = 401;
            body = "Login failed: the user name or password is not valid.";
        }
        else
        {
            body = "<Overview><Clients>" + clients + "</Clients><ClientsWithThreats>" + clientsWithThreats + "</ClientsWithThreats></Overview>";
        }

        return Encoding.UTF8.GetBytes(body);
    }
}

/*
 * Starts the pipe server with both constructor flags set and hooks a console printer to each of
 * its events. It then prints the client count and the registered user agents until Enter is
 * pressed. The timer is disposed before the server, so its ticks stop before the server's using
 * block ends.
 */
using System;
using System.Threading;
using ELLEDEX.Monitor.CommandTypes;

/// <summary>
/// Hosts the user-agent pipe the way the agent's service does, and prints what the agents do.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        using (var server = new Server(true, true))
        {
            // The handlers that return a value return true for every call; that value goes back to
            // the server that raised the event.
            server.OnRequestSupport += (source, message, priority) => { Console.WriteLine("Support request from " + source + " (priority " + priority + "): " + message); return true; };
            server.OnSendChatMessage += (id, message) => { Console.WriteLine("Chat from " + id + ": " + message); return true; };
            server.OnSendCtrlAltDelete += () => Console.WriteLine("Ctrl+Alt+Delete requested");
            server.OnRemoteControlAccessChange += disabled => Console.WriteLine("Remote control " + (disabled ? "disabled" : "enabled"));
            server.OnRemoteControlReportEvent += (id, request) => Console.WriteLine("Remote control event from " + id);
            server.OnUserAgentUnregistered += id => Console.WriteLine("User agent " + id + " unregistered");
            server.OnReportErrors += (id, code, stack) => Console.WriteLine("Error " + code + " from " + id + ": " + stack);
            server.OnUnexpected += (id, entry) => { Console.WriteLine("Unexpected event from " + id); return true; };

            Console.WriteLine("Listening on " + Server.PipeName + ". Press Enter to stop.");

            // With a due time of 0 and a period of 10000 ms, the first listing prints at once and
            // then every ten seconds. The ticks run on a pool thread while the main thread waits
            // in ReadLine.
            using (new Timer(_ =>
            {
                Console.WriteLine("Clients: " + server.ClientsCount);
                foreach (UserAgent agent in server.GetRegisteredUserAgents())
                    Console.WriteLine("  " + agent.Identifier + " " + agent.Name + " session " + agent.SessionId);
            }, null, 0, 10000))
            {
                Console.ReadLine();
            }
        }

        Console.WriteLine("Stopped.");
    }
}

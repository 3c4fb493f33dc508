/*
 * Tests LocalServer and Server with no agent connected. It checks how a support request's source
 * is named and handed to handlers, and how Server forwards its inner LocalServer's events. It also
 * checks what Server's agent calls return when no agent is registered. The last two tests check
 * that contract types round-trip through DataContractSerializer and that an endpoint address takes
 * a port.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using ELLEDEX.Monitor.CommandTypes;
using ELLEDEX.Monitor.Types;
using ELLEDEX.Monitor.Types.Unexpected.Collect;
using Xunit;

namespace Monitor.Tests
{
    public class PipeHostTests
    {
        [Fact]
        public void RequestSupportNamesAnUnregisteredSupportCallerAfterItsIdentifier()
        {
            var local = new LocalServer(true, true);
            // With no handler attached, RequestSupport returns false.
            Assert.False(local.RequestSupport("support-alice", "help", 2));

            string named = null;
            // The handler's return value becomes RequestSupport's result, here true only for
            // priority 2.
            local.OnRequestSupport += (source, message, priority) => { named = source; return priority == 2; };

            Assert.True(local.RequestSupport("support-alice", "help", 2));
            // The source handed on is the identifier with its support- prefix removed. An
            // identifier without that prefix is not answered: the handler would return true for
            // priority 2, yet the call gives false.
            Assert.Equal("alice", named);
            Assert.False(local.RequestSupport("agent-7", "help", 2));
        }

        [Fact]
        public void ServerPassesTheAgentsEventsOnAndAnswersWithNoAgentRegistered()
        {
            using (var server = new Server(true, true))
            {
                // localInstance is a private field read by reflection, so the test can raise
                // events on the server's inner LocalServer.
                var local = (LocalServer)typeof(Server).GetField("localInstance", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
                string support = null, error = null;
                bool? unexpected = null;
                server.OnRequestSupport += (source, message, priority) => { support = source + ":" + message; return true; };
                server.OnReportErrors += (id, code, stack) => error = id + ":" + code + ":" + stack;

                // With no OnUnexpected handler on the server, ReportUnexpected returns true; once
                // a handler returning false is attached, the same call returns false.
                Assert.True(local.ReportUnexpected("a1", new EventEntry()));
                // The handler sets unexpected to false and returns that value, so the later assert
                // shows it ran.
                server.OnUnexpected += (id, entry) => (unexpected = false).Value;
                Assert.True(local.RequestSupport("support-bob", "disk full", 1));
                local.ReportErrors("a1", ErrorCode.Unknown, "stack");
                Assert.False(local.ReportUnexpected("a1", new EventEntry()));

                // The server's handlers received the prefix-stripped source with the message, and
                // the error's id, code and stack in that order.
                Assert.Equal("bob:disk full", support);
                Assert.Equal("a1:Unknown:stack", error);
                Assert.Equal(false, unexpected);

                Assert.Equal(0, server.ClientsCount);
                Assert.Empty(server.GetRegisteredUserAgents());
                Assert.Null(server.GetScreenshot("a1"));
                Assert.False(server.SendChatMessage("a1", "hi", "admin"));
                Assert.False(server.HasConsoleUserSession());
                Assert.Null(server.GetProcessStatuses(1, new ProcessCondition[0]));
                // With no agent, UnloadRemoteDesktopDlls still answers true and UserIdleTime gives
                // TimeSpan.MaxValue; the other calls answer zero, empty, null or false.
                Assert.True(server.UnloadRemoteDesktopDlls());
                Assert.Equal(TimeSpan.MaxValue, server.UserIdleTime(1));
            }
        }

        [Fact]
        public void WhatCrossesTheContractSerializes()
        {
            var arguments = new RDStartArguments { ClientAppVersion = 2 };
            // The agent id is set two _s levels deep inside Settings and must survive the round
            // trip.
            arguments.Settings._s._s.AgentId = "a1";
            var agent = new UserAgent { Identifier = "a1", Name = "alice", SessionId = 3 };

            Assert.Equal("a1", RoundTrip(arguments).Settings._s._s.AgentId);
            Assert.Equal("alice", RoundTrip(agent).Name);
            Assert.Equal(ErrorCode.Unknown, RoundTrip(default(ErrorCode)));
        }

        /// <summary>
        /// Writes the value to memory and reads it back with the same serializer; the stream is
        /// rewound first, or ReadObject would start at the end.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void EndpointAddressTakesThePort()
        {
            // The port goes after localhost in the CLI endpoint's address.
            Assert.Equal("net.tcp://localhost:8011/JalnelinCLI", ServiceUtils.GetEndpointAddressWithPort(ServiceUtils.CLI_ENDPOINT, 8011));
        }
    }
}

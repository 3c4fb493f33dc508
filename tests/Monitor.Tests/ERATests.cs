/*
 * Reads an overview through ERAManager from a loopback ERAServerStandIn that accepts one user and
 * password and reports 12 clients, 3 of them with threats. Refusals come back as an error overview
 * carrying the server's own text rather than as an exception, and so does a call to a port where
 * nothing listens.
 */
using ELLEDEX.Monitor.Service.Configuration.Management.ERA;
using Xunit;

namespace Monitor.Tests
{
    public class ERATests
    {
        [Fact]
        public void OverviewIsReadWithTheAcceptedLogonAndRefusalsCarryTheServersMessage()
        {
            int port = Loopback.FreePort();
            using (new ERAServerStandIn("http://127.0.0.1:" + port + "/", @"CORP\admin", "secret", "windows", 12, 3))
            {
                ERAOverview overview = new ERAManager("127.0.0.1", @"CORP\admin", "secret", port, true).GetOverview();
                Assert.False(overview.IsError);
                Assert.Equal(12, overview.Clients);
                Assert.Equal(3, overview.ClientsWithThreats);

                overview = new ERAManager("127.0.0.1", @"CORP\admin", "wrong", port, true).GetOverview();
                Assert.True(overview.IsError);
                Assert.Equal("Login failed: the user name or password is not valid.", overview.ErrorMessage);

                Assert.True(new ERAManager("127.0.0.1", @"CORP\admin", "secret", port, false).GetOverview().IsError);
            }

            ERAOverview unanswered = new ERAManager("127.0.0.1", "admin", "secret", Loopback.FreePort(), false).GetOverview();
            Assert.True(unanswered.IsError);
            Assert.False(string.IsNullOrWhiteSpace(unanswered.ErrorMessage));
        }
    }
}

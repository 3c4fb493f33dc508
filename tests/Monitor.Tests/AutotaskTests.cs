using System;
using System.Linq;
using ELLEDEX.Monitor.Autotask;
using Xunit;

namespace Monitor.Tests
{
    public class AutotaskTests
    {
        private static AutotaskManager Manager(string password, string accountId, string queueId)
        {
            return new AutotaskManager(null, false) { Username = "api@example.test", Password = password, AccountId = accountId, QueueId = queueId };
        }

        [Fact]
        public void ListsComeFromTheServiceAndTheConnectionCheckNeedsTheAccountAndQueue()
        {
            string prefix = "http://127.0.0.1:" + Loopback.FreePort() + "/atws.asmx/";
            AutotaskManager.WebServiceAddress = prefix;
            using (new AutotaskServiceStandIn(prefix, "api@example.test", "secret", "0:Contoso,29683:Fabrikam", "8:Monitoring Alert,5:Client Portal"))
            {
                Assert.Equal(new[] { "29683 Fabrikam" }, Manager("secret", null, null).GetAccounts().Select(a => a.Id + " " + a.Name));
                Assert.Equal(new[] { "Monitoring Alert", "Client Portal" }, Manager("secret", null, null).GetQueues().Select(q => q.ToString()));

                Manager("secret", "29683", "5").TestConnection();
                Assert.Contains("queue 6 does not exist", Assert.Throws<Exception>(() => Manager("secret", "29683", "6").TestConnection()).Message);

                var refused = Assert.Throws<Exception>(() => Manager("wrong", "29683", "5").TestConnection());
                Assert.Contains("[Message] => Invalid user name or password.", refused.Message);
            }
        }
    }
}

/*
 * Tests the reboot prompt and its EventHub. It checks the snooze choices offered by the private
 * nested SnoozeMenuItem for a given time left, and the countdown the form shows for a reboot time
 * still ahead and one already past. It also checks the order in which EventHub's static handler
 * lists run and answer. Because those lists are static, the last test removes every handler it
 * adds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELLEDEX.Monitor.Types.RebootPrompt;
using Xunit;

namespace Monitor.Tests
{
    public class RebootPromptTests
    {
        /// <summary>
        /// GetItems is a static method on a private nested type, so it is found by reflection; the
        /// texts of its items are returned in order.
        /// </summary>
        private static string[] Offered(TimeSpan timeToRestart)
        {
            var type = typeof(RebootPromptForm).GetNestedType("SnoozeMenuItem", BindingFlags.NonPublic);
            var items = (IEnumerable)type.GetMethod("GetItems").Invoke(null, new object[] { timeToRestart });
            return items.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
        }

        [Fact]
        public void SnoozeOptionsAreTheOnesNotLongerThanTheTimeLeft()
        {
            // A snooze length is offered only if it fits in the time left. 20 minutes allows 15
            // only, 30 allows 15 and 30, two hours adds 1 hour, and 10 minutes allows none.
            Assert.Equal(new[] { "Snooze for 15 minutes" }, Offered(TimeSpan.FromMinutes(20)));
            Assert.Equal(new[] { "Snooze for 15 minutes", "Snooze for 30 minutes" }, Offered(TimeSpan.FromMinutes(30)));
            Assert.Equal(new[] { "Snooze for 15 minutes", "Snooze for 30 minutes", "Snooze for 1 hour" }, Offered(TimeSpan.FromHours(2)));
            Assert.Empty(Offered(TimeSpan.FromMinutes(10)));
        }

        [Fact]
        public void CountdownShowsTheHoursLeftAndAPastRebootTimeAsFifteenMinutes()
        {
            DateTime now = DateTime.UtcNow;
            // A reboot two hours and 30 seconds ahead starts with 2:00: in the countdown. A reboot
            // a minute past, with the prompt shown five minutes ago, shows 15:00.
            foreach (var shown in new[]
            {
                Tuple.Create(new RebootPromptSettings { RebootTime = now.AddHours(2).AddSeconds(30) }, "2:00:"),
                Tuple.Create(new RebootPromptSettings { RebootTime = now.AddMinutes(-1), PromptDisplayStartTime = now.AddMinutes(-5) }, "15:00"),
            })
                using (var form = new RebootPromptForm(shown.Item1))
                {
                    form.Show();
                    // Find with true searches the form's controls recursively for the countdown
                    // label.
                    Assert.StartsWith(shown.Item2, form.Controls.Find("m_lblRestartCountdownLabel", true)[0].Text);
                }
        }

        [Fact]
        public void EventHubHandlerListsAddRemoveAndAnswerWithTheLastHandler()
        {
            var seen = new List<string>();
            EventHub.ActionHandler first = action => seen.Add("first " + action.Action);
            EventHub.ActionHandler second = action => seen.Add("second " + action.Action);

            EventHub.AddActionHandler(first);
            EventHub.AddActionHandler(second);
            // Each added action handler runs, in the order added. After both are removed, raising
            // an action reaches no handler and adds nothing.
            EventHub.RaiseAction(new RebootPromptSelectedAction { Action = RebootPromptSelectedActionType.RestartNow });
            EventHub.RemoveActionHandler(first);
            EventHub.RaiseAction(new RebootPromptSelectedAction { Action = RebootPromptSelectedActionType.Cancelled });
            EventHub.RemoveActionHandler(second);
            EventHub.RaiseAction(new RebootPromptSelectedAction());

            Assert.Equal(new[] { "first RestartNow", "second RestartNow", "second Cancelled" }, seen);

            EventHub.ConfirmHandler yes = (path, id) => true;
            EventHub.ConfirmHandler no = (path, id) => false;
            // Confirm answers false with no handler. Otherwise it takes the last handler added: no
            // while both are present, yes once no is removed.
            Assert.False(EventHub.Confirm("file", 1));
            EventHub.AddConfirmHandler(yes);
            EventHub.AddConfirmHandler(no);
            Assert.False(EventHub.Confirm("file", 1));
            EventHub.RemoveConfirmHandler(no);
            Assert.True(EventHub.Confirm("file", 1));
            EventHub.RemoveConfirmHandler(yes);
        }
    }
}

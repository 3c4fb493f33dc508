using System;
using System.Collections.Generic;
using System.Linq;

public sealed partial class RebootPromptForm
{
    private sealed partial class SnoozeMenuItem
    {
        private static readonly TimeSpan[] Intervals = { TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(30), TimeSpan.FromHours(1) };

        /// <summary>
        /// The snooze options not longer than the time left, shortest first.
        /// </summary>
        public static List<SnoozeMenuItem> GetItems(TimeSpan timeToRestart)
        {
            return Intervals
                .Where(interval => interval <= timeToRestart)
                .Select(interval =>
                {
                    var item = new SnoozeMenuItem(interval);
                    // The menu measures an item by its stored text, so store what Text shows.
                    item.Text = item.GetDisplayText();
                    return item;
                })
                .ToList();
        }

        public TimeSpan GetValue()
        {
            return _value;
        }

        public string GetDisplayText()
        {
            return this.Text;
        }
    }
}

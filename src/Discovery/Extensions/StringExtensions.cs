/*
 * Converts an Nmap-style date-time text of five space-separated tokens into a DateTime, returning
 * null instead of throwing on any malformed input.
 */
using System;

namespace ELLEDEX.Monitor.Discovery.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Values start at 1 so the parsed month casts straight to its calendar number; Enum.Parse
        /// also accepts numeric strings, so a token such as 3 maps to Mar.
        /// </summary>
        private enum Month
        {
            Jan = 1,
            Feb = 2,
            Mar = 3,
            Apr = 4,
            May = 5,
            Jun = 6,
            Jul = 7,
            Aug = 8,
            Sep = 9,
            Oct = 10,
            Nov = 11,
            Dec = 12
        }

        public static DateTime? CreateDateTimeFromNmapDateTimeFormat(this string nmapDateTime)
        {
            DateTime? returnValue;

            try
            {
                if (string.IsNullOrEmpty(nmapDateTime))
                {
                    return null;
                }

                // Token layout: first token (ignored), month abbreviation, day, time, year;
                // repeated spaces collapse because empty entries are dropped.
                var dateParts = nmapDateTime.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                if (dateParts.Length != 5)
                {
                    return null;
                }

                var monthString = string.IsNullOrEmpty(dateParts[1]) ? string.Empty : dateParts[1];
                var month = Enum.Parse(typeof(Month), monthString, true);

                var day = string.IsNullOrEmpty(dateParts[2]) ? 0 : int.Parse(dateParts[2]);

                var year = string.IsNullOrEmpty(dateParts[4]) ? 0 : int.Parse(dateParts[4]);

                var timeString = string.IsNullOrEmpty(dateParts[3]) ? string.Empty : dateParts[3];

                var hours = 0;
                var minutes = 0;
                var seconds = 0;

                if (!string.IsNullOrEmpty(timeString))
                {
                    // A time with fewer than three colon-separated parts throws on indexing and
                    // ends as null through the catch.
                    var timeParts = timeString.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

                    hours = string.IsNullOrEmpty(timeParts[0]) ? 0 : int.Parse(timeParts[0]);
                    minutes = string.IsNullOrEmpty(timeParts[1]) ? 0 : int.Parse(timeParts[1]);
                    seconds = string.IsNullOrEmpty(timeParts[2]) ? 0 : int.Parse(timeParts[2]);
                }

                returnValue = new DateTime(year, (int)month, day, hours, minutes, seconds);
            }
            catch (Exception)
            {
                // Unknown months, non-numeric parts and out-of-range values such as day 31 of a
                // 30-day month all end here.
                returnValue = null;
            }
            return returnValue;
        }
    }
}

/*
 * Joins command-line arguments into one string, putting a single space before each one except when
 * the builder is empty.
 */
using System;
using System.Text;

namespace ELLEDEX.Monitor.Discovery.Extensions
{
    internal static class StringBuilderExtensions
    {
        public static StringBuilder AppendCLIArgument(this StringBuilder that, String argument)
        {
            if (that.Length > 0)
            {
                that.Append(" ");
            }

            return that.Append(argument);
        }
    }
}

using System;

namespace ELLEDEX.Monitor.CloudManagement.Azure.Types
{
    /// <summary>
    /// Exception raised when something unexpected happens communicating with Azure.
    /// </summary>
    public class AzureCommunicationException : Exception
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AzureCommunicationException"/> class.
        /// </summary>
        /// <param name="message">The error message describing what went wrong.</param>
        /// <param name="innerException">The original inner exception.</param>
        internal AzureCommunicationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        // Overrides /////////////////////////////////////////////////////////////////////////////////////////////////////

        public override string Message
        {
            get
            {
                // Matches the transport's exact wording for a forbidden request under the
                // Anonymous scheme and swaps in a plain message. Any other wording falls back to
                // the wrapped text.
                if (this.InnerException.Message == "The HTTP request was forbidden with client authentication scheme 'Anonymous'.")
                    return "Azure rejected the connection details.";

                return base.Message;
            }
        }

        /// <summary>
        /// Prints the possibly rewritten Message only, without a stack trace or inner details.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}", "[AzureCommunicationException]", this.Message);
        }
    }
}

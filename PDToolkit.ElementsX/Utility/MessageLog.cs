using System.Diagnostics;

namespace PDToolkit.Utility
{
    /// <summary>
    /// The toolkit's message log: each message is written as a line to the trace output.
    /// </summary>
    public static class MessageLog
    {
        /// <summary>
        /// Writes a message line: its type, its sender (if any) and the text.
        /// </summary>
        /// <param name="sender">The object that logs the message, or null.</param>
        /// <param name="type">The kind of message.</param>
        /// <param name="message">The message text.</param>
        public static void LogMessage(object sender, LogType type, string message)
        {
            // Only the sender's runtime type name is written, so a generic sender shows with a
            // backtick suffix, such as List`1.
            Trace.WriteLine(sender == null ? type + ": " + message : type + " (" + sender.GetType().Name + "): " + message);
        }

        /// <summary>
        /// Resets the log before a new check: the log keeps no messages, so it only flushes the trace output.
        /// </summary>
        public static void Reset()
        {
            // This only flushes; text already written to the trace listeners stays there.
            Trace.Flush();
        }
    }
}

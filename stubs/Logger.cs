// Stand-in for the maker's logging library (Evritra.Modern.Utilities.Services.Logging),
// which cannot be had here: it writes the message and the exception to standard error.
using System;

namespace Evritra.Modern.Utilities.Services.Logging
{
    /// <summary>
    /// Logger writes failures to standard error.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Log an exception with a message.
        /// </summary>
        /// <param name="ex">the exception being logged.</param>
        /// <param name="message">the message being logged.</param>
        public static void Log(Exception ex, string message)
        {
            Console.Error.WriteLine(message);
            Console.Error.WriteLine(ex);
        }
    }
}

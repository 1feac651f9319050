using System;
using System.Diagnostics;

namespace daltebex.Helpers.Misc
{
    /// <summary>
    /// Trace logging: one line per message, built by BuildLogMsg.
    /// </summary>
    public static class Log
    {
        public static void WriteTraceMessage(string source, string message)
        {
            Trace.WriteLine(source + " " + message);
        }

        public static string BuildLogMsg(string type, string message, string method, Exception ex = null)
        {
            string line = type + ": " + method + ": " + message;
            if (ex != null)
            {
                line += " " + ex.GetExceptionMessage();
            }
            return line;
        }
    }
}

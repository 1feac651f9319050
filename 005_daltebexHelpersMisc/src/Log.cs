using System;
using System.Diagnostics;

namespace daltebex.Helpers.Misc
{
    /// <summary>
    /// Trace logging. WriteTraceMessage writes one trace line; BuildLogMsg makes one line naming
    /// the type, the method and the message.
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

using System;
using System.IO;

namespace alviVia.Helpers
{
    public static class Helpers
    {
        /// <summary>
        /// The NLog file, under the user's local application data.
        /// </summary>
        public static string GetLogFileName()
        {
            return Path.Combine(GetLogDirectoryName(), "alviVia.log");
        }

        /// <summary>
        /// The folder that old log files are archived into.
        /// </summary>
        public static string GetArchivesDirectoryName()
        {
            return Path.Combine(GetLogDirectoryName(), "Archives");
        }

        private static string GetLogDirectoryName()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "alviVia");
        }
    }
}

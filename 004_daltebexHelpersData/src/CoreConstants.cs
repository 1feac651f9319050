using System.Collections.Generic;

namespace daltebex.Helpers.Data
{
    public static class CoreConstants
    {
        public static class MailDatFileExtensions
        {
            /// <summary>
            /// The Mail.dat file extensions, lower case with the dot.
            /// </summary>
            public static readonly HashSet<string> Extentions = new HashSet<string>
            {
                ".hdr", ".seg", ".mpu", ".mcr", ".mpa", ".cpt", ".ccr", ".csm", ".cqt",
                ".pqt", ".wsr", ".pdr", ".pbc", ".snr", ".sfr", ".epd", ".par"
            };
        }
    }
}

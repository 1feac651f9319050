using System;
using System.Globalization;
using daltebex.Helpers.Misc;

namespace daltebex.Helpers.Data
{
    /// <summary>
    /// Various routines in support of data services...
    /// </summary>
    public static class DataHelpers
    {
        /// <summary>
        /// Parse compact notation for file size like "10 MB"...
        /// </summary>
        /// <param name="dbSizeStr">Compact notation for file size like "10 MB"</param>
        /// <returns>The parsed number of bytes</returns>
        public static Int64 ParseDbFileSize(string dbSizeStr)
        {
            // "unlimited" in any letter case maps to Int64.MaxValue. A null argument throws
            // NullReferenceException, and input shorter than 2 characters makes Substring throw.
            if (dbSizeStr.ToLower() == "unlimited")
                return Int64.MaxValue;

            ByteDimensions byteUnits = ByteDimensions.B;
            // The last two characters choose the unit, such as " B" for a plain byte count. Any
            // other ending leaves the unit as bytes. The number is the text before those two
            // characters; a space left after it is allowed by the parse.
            switch (dbSizeStr.Substring(dbSizeStr.Length - 2, 2).ToLower())
            {
                case "kb":
                    {
                        byteUnits = ByteDimensions.kB;
                        break;
                    }

                case "mb":
                    {
                        byteUnits = ByteDimensions.MB;
                        break;
                    }

                case "gb":
                    {
                        byteUnits = ByteDimensions.GB;
                        break;
                    }
            }

            return
                (Int64)
                ByteConverter.Convert
                (Decimal.Parse (dbSizeStr.Substring (0, dbSizeStr.Length - 2),
                                CultureInfo.GetCultureInfo ("en-us")), byteUnits, ByteDimensions.B);
        }
    }
}

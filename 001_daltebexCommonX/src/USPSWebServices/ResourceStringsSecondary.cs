/*
 * Turns an integer triple into a string by reading a byte range from an embedded manifest resource
 * and XORing it with bytes from a Random seeded by the key. The result is cached per key. Callers
 * in this namespace pass fixed triples wherever they need a literal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace daltebex.CommonX.USPSWebServices
{
    internal static class ResourceStringsSecondary
    {
        /// <summary>
        /// Guards both the lazily created cache and the decode path, so concurrent callers for one
        /// key decode it once and never race on Add.
        /// </summary>
        private static readonly object lockObject = new object();
        private static System.Collections.Generic.Dictionary<int, string> stringCache;
        internal static string DecodeString(int Key, int Start, int Length)
        {
            lock (lockObject)
            {
                // The XORed key serves as both the cache key and the Random seed, so one Key gives
                // one byte stream.
                int realKey = Key ^ 532378510;
                if (stringCache != null && stringCache.ContainsKey(realKey))
                    return stringCache[realKey];

                Assembly asm = Assembly.GetExecutingAssembly();
                byte[] data;
                using (System.IO.Stream stm = asm.GetManifestResourceStream("084c353be3c6419da19840409f235556"))
                {
                    data = new byte[stm.Length];
                    stm.Read(data, 0, System.Convert.ToInt32(stm.Length));
                }

                int adjustedStart = Start;
                byte[] pkt = asm.GetName().GetPublicKeyToken();

                // When the assembly's public key token has 8 bytes, the start offset depends on
                // that token, so signing changes where bytes are read. A build without a token
                // uses the fixed constant instead.
                if (pkt != null && pkt.Length == 8)
                {
                    int pkPart1 = System.BitConverter.ToInt32(pkt, 0);
                    int pkPart2 = System.BitConverter.ToInt32(pkt, 4);
                    adjustedStart ^= pkPart1 ^ pkPart2;
                }
                else
                {
                    adjustedStart ^= 1038587035;
                }

                int adjustedLength = Length ^ 429362268;
                byte[] encodedValueData = new byte[adjustedLength];
                int offset = 0;

                // An offset or length outside the resource makes this copy throw
                // IndexOutOfRangeException.
                for (int ix = adjustedStart; ix < adjustedStart + adjustedLength; ix++)
                {
                    encodedValueData[offset++] = data[ix];
                }

                byte[] pseudoRandomBytes = new byte[adjustedLength];
                Random prng = new Random(realKey);
                prng.NextBytes(pseudoRandomBytes);

                for (int ix = 0; ix < adjustedLength; ix++)
                {
                    encodedValueData[ix] = (byte)(encodedValueData[ix] ^ pseudoRandomBytes[ix]);
                }

                // The bytes are read as UTF-16 little-endian, two per character.
                string s = System.Text.Encoding.Unicode.GetString(encodedValueData);

                if (stringCache == null)
                {
                    stringCache = new System.Collections.Generic.Dictionary<int, string>();
                }

                stringCache.Add(realKey, s);
                return s;
            }
        }
    }
}

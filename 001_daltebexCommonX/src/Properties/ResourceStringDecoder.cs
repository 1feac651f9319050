/*
 * Uses the same string-recovery scheme as EmbeddedStringDecoder, with its own resource name,
 * constants and cache. Resources calls it to get its resource manager base name and each resource
 * key before looking the text up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Reflection;
using System.Text;

namespace daltebex.CommonX.Properties
{
    static class ResourceStringDecoder
    {
        /// <summary>
        /// Shared by every Resources property and created on first use inside the lock.
        /// </summary>
        static Dictionary<int, string> s_cache;
        static readonly object s_syncRoot = new object();

        internal static string DecodeString(int Key, int Start, int Length)
        {
            lock (s_syncRoot)
            {
                // The seed serves as both the cache key and the Random seed, so each Resources key
                // needs a distinct Key argument.
                int seed = Key ^ 1602451142;
                if (s_cache != null && s_cache.ContainsKey(seed))
                    return s_cache[seed];
                Assembly assembly = Assembly.GetExecutingAssembly();
                byte[] data;
                using (var stream = assembly.GetManifestResourceStream("e49aee500074455190ca588b58d1a28f"))
                {
                    data = new byte[stream.Length];
                    stream.Read(data, 0, Convert.ToInt32(stream.Length));
                }
                var name = assembly.GetName();
                var token = name.GetPublicKeyToken();
                int offset = Start;
                // The offset depends on the assembly's public key token: an 8-byte token folds its
                // halves into Start, and any other token uses a fixed constant.
                if (token != null && token.Length == 8)
                {
                    int low = BitConverter.ToInt32(token, 0);
                    int high = BitConverter.ToInt32(token, 4);
                    offset ^= low ^ high;
                }
                else
                    offset ^= 88181155;
                int count = Length ^ 899621772;
                byte[] encoded = new byte[count];
                for (int k = 0, m = offset; m < offset + count; m++)
                    encoded[k++] = data[m];
                byte[] mask = new byte[count];
                var random = new Random(seed);
                // The same seed yields the same mask on every call, so decoding the same slice
                // twice gives the same text.
                random.NextBytes(mask);
                for (int k = 0; k < count; k++)
                    encoded[k] = (byte)(encoded[k] ^ mask[k]);
                // Encoding.Unicode reads two bytes per character; an odd count leaves the last
                // byte as a replacement character.
                string text = Encoding.Unicode.GetString(encoded);
                if (s_cache == null)
                    s_cache = new Dictionary<int, string>();
                s_cache.Add(seed, text);
                return text;
            }
        }
    }
}

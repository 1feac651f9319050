/*
 * Recovers a string from a byte resource in the executing assembly, driven by three int arguments.
 * DecodeString derives a cache key, an offset and a byte count from them, copies that slice, XORs
 * it with a mask from a seeded Random and reads it as UTF-16. Results are cached per key under one
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace daltebex.CommonX.ProductManager
{
    static class EmbeddedStringDecoder
    {
        /// <summary>
        /// Created lazily and only touched inside the lock, so concurrent callers never change it
        /// at the same time.
        /// </summary>
        static Dictionary<int, string> s_cache;
        static readonly object s_syncRoot = new object();

        internal static string DecodeString(int Key, int Start, int Length)
        {
            lock(s_syncRoot)
            {
                // The seed is both the cache key and the Random seed, so a repeated Key returns
                // the cached text even if Start or Length differ.
                int seed = Key ^ 234943816;
                if(s_cache != null && s_cache.ContainsKey(seed))
                    return s_cache[seed];
                Assembly assembly = Assembly.GetExecutingAssembly();
                byte[] data;
                using(var stream = assembly.GetManifestResourceStream("6c12cb7af9df43eb9a41a0461d7a3f55"))
                {
                    data = new byte[stream.Length];
                    stream.Read(data, 0, Convert.ToInt32(stream.Length));
                }
                var name = assembly.GetName();
                var token = name.GetPublicKeyToken();
                int offset = Start;
                // An 8-byte public key token XORs its two 32-bit halves into Start, otherwise a
                // fixed constant does; signing with another key moves every offset.
                if(token != null && token.Length == 8)
                {
                    int low = BitConverter.ToInt32(token, 0);
                    int high = BitConverter.ToInt32(token, 4);
                    offset ^= low ^ high;
                } else
                    offset ^= 81563706;
                int count = Length ^ 988011508;
                byte[] encoded = new byte[count];
                for(int k = 0, m = offset; m < offset + count; m++)
                    encoded[k++] = data[m];
                byte[] mask = new byte[count];
                var random = new Random(seed);
                random.NextBytes(mask);
                for(int k = 0; k < count; k++)
                    encoded[k] = (byte)(encoded[k] ^ mask[k]);
                // UTF-16 uses two bytes per character, so a count of 20 gives 10 characters.
                string text = Encoding.Unicode.GetString(encoded);
                if(s_cache == null)
                    s_cache = new Dictionary<int, string>();
                s_cache.Add(seed, text);
                return text;
            }
        }
    }
}

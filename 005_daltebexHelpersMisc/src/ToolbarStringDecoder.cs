/*
 * Returns strings decoded from an embedded resource and keeps each one in a per-key cache. The
 * unmasked Key drives both the cache lookup and a System.Random keystream. Start and Length locate
 * the encoded bytes, and the offset is also mixed with the assembly's public key token when one is
 * present. The XOR-ed bytes are then read as UTF-16.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace daltebex.Helpers.Misc
{
    internal static class ToolbarStringDecoder
    {
        private static Dictionary<int, string> cache;
        /// <summary>
        /// Initialised inline, before any call can reach the lock.
        /// </summary>
        private static readonly object syncRoot = new object();

        internal static string ReadToolbarString(int Key, int Start, int Length)
        {
            int key = Key ^ 0x5905F70E;
            lock (syncRoot)
            {
                if (cache != null)
                {
                    if (cache.ContainsKey(key))
                    {
                        // A hit skips the resource read entirely. The first call for a key pays
                        // the full cost, and later calls cost only a dictionary lookup.
                        return cache[key];
                    }
                }

                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                Stream stream;
                byte[] data;
                
                using (stream = assembly.GetManifestResourceStream("b6de6fffd58344dfad95d91ff5c4fd48"))
                {
                    data = new byte[stream.Length];
                    stream.Read(data, 0, System.Convert.ToInt32(stream.Length));
                }

                int bytearrayposition = Start;
                Byte[] tokenBytes = assembly.GetName().GetPublicKeyToken();
                if (tokenBytes != null && tokenBytes.Length == 8)
                {
                    int a = BitConverter.ToInt32(tokenBytes, 0);
                    int b = BitConverter.ToInt32(tokenBytes, 4);
                    bytearrayposition = bytearrayposition ^ a ^ b;
                }
                else
                {
                    // Fallback mask, used when the assembly has no 8-byte public key token.
                    bytearrayposition = bytearrayposition ^ 0x4D773C6D;
                }
                int bytearraylength = Length ^ 0x384B1186;
                byte[] result = new byte[bytearraylength];
                int destinationindex = 0;

                for (int i = bytearrayposition; i < bytearrayposition + bytearraylength; i++)
                {
                    result[destinationindex++] = data[i];
                }

                byte[] buf = new byte[bytearraylength];
                Random rnd = new System.Random(key);
                rnd.NextBytes(buf);
                for (int i = 0; i < bytearraylength; i++)
                {
                    result[i] ^= buf[i];
                }

                string s = System.Text.Encoding.Unicode.GetString(result);
                if (null == cache) 
                    cache = new Dictionary<int, string>();
                // Add is reached only for keys not already present, because the check ran under
                // the same lock.
                cache.Add(key, s);
                return s;
            }
        }
    }
}

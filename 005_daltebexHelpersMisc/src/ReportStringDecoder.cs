/*
 * Recovers a string stored as encoded bytes in an embedded resource, identified by three masked
 * integers. Each call first unmasks the key and checks the cache under a lock. On a miss it reads
 * the resource, derives the real offset and length, and XORs the copied bytes with a seeded
 * System.Random stream. It then caches the decoded UTF-16 text and returns it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace daltebex.Helpers.Misc
{
    internal static class ReportStringDecoder
    {
        private static readonly object syncRoot;
        private static Dictionary<int, string> cache;

        static ReportStringDecoder()
        {
            syncRoot = new object();
        }

        internal static string ReadReportString(int Key, int Start, int Length)
        {
            // Unmasking happens before the lock. The resulting key serves as both the cache key
            // and the Random seed.
            int key = Key ^ 0x52952D77;
            lock (syncRoot)
            {
                if (cache != null)
                {
                    if (cache.ContainsKey(key))
                    {
                        return cache[key];
                    }
                }

                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                Stream stream;
                byte[] data;
                
                using (stream = assembly.GetManifestResourceStream("7133933975474fe890a91e819660b4e0"))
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
                    bytearrayposition = bytearrayposition ^ 0x04EEC76E;
                }
                // A negative unmasked length makes the array allocation throw OverflowException. A
                // zero length yields an empty string, which is still cached.
                int bytearraylength = Length ^ 0x526F56F8;
                byte[] result = new byte[bytearraylength];
                int destinationindex = 0;

                for (int i = bytearrayposition; i < bytearrayposition + bytearraylength; i++)
                {
                    // destinationindex tracks i minus the offset, so result fills from index 0.
                    result[destinationindex++] = data[i];
                }

                byte[] buf = new byte[bytearraylength];
                Random rnd = new System.Random(key);
                rnd.NextBytes(buf);
                for (int i = 0; i < bytearraylength; i++)
                {
                    result[i] ^= buf[i];
                }

                // The string is cached only after a successful decode, so an exception anywhere
                // above leaves the cache unchanged.
                string s = System.Text.Encoding.Unicode.GetString(result);
                if (null == cache) 
                    cache = new Dictionary<int, string>();
                cache.Add(key, s);
                return s;
            }
        }
    }
}

/*
 * Decodes one string per call from an embedded resource. The masked Start and Length are unmasked
 * into an offset and a byte count, and that many bytes are copied out. The copy is XOR-ed with a
 * keystream from System.Random seeded with the unmasked key and read as UTF-16. Results are cached
 * per key under a single lock.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace daltebex.Helpers.Misc
{
    internal static class MenuStringDecoder
    {
        private static readonly object syncRoot;
        private static Dictionary<int, string> cache;

        static MenuStringDecoder()
        {
            syncRoot = new object();
        }

        /// <summary>
        /// Key, Start and Length arrive masked, and each is XOR-ed with its own constant before
        /// use. Callers must therefore pass values that were produced with these same constants.
        /// </summary>
        internal static string ReadMenuString(int Key, int Start, int Length)
        {
            int key = Key ^ 0x66961923;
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
                
                using (stream = assembly.GetManifestResourceStream("a195845b76e84209bf253c0342eac87f"))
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
                    bytearrayposition = bytearrayposition ^ 0x4E456F71;
                }
                int bytearraylength = Length ^ 0x654F4974;
                byte[] result = new byte[bytearraylength];
                int destinationindex = 0;

                // The slice must lie inside the resource. If offset plus length runs past the end,
                // indexing data throws and nothing is cached.
                for (int i = bytearrayposition; i < bytearrayposition + bytearraylength; i++)
                {
                    result[destinationindex++] = data[i];
                }

                byte[] buf = new byte[bytearraylength];
                // Seeding with the unmasked key gives a repeatable keystream, and XOR-ing with the
                // same keystream twice returns the original bytes.
                Random rnd = new System.Random(key);
                rnd.NextBytes(buf);
                for (int i = 0; i < bytearraylength; i++)
                {
                    result[i] ^= buf[i];
                }

                string s = System.Text.Encoding.Unicode.GetString(result);
                if (null == cache) 
                    cache = new Dictionary<int, string>();
                cache.Add(key, s);
                return s;
            }
        }
    }
}

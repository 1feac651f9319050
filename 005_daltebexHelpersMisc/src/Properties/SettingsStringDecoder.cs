/*
 * Maps a masked key, offset and length to a cached string taken from an embedded resource. On a
 * cache miss it reads the resource and locates the slice using the assembly's public key token. It
 * then strips a System.Random keystream seeded from the key and decodes the bytes as UTF-16 before
 * storing them.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace daltebex.Helpers.Misc.Properties
{
    internal static class SettingsStringDecoder
    {
        private static readonly object syncRoot;
        /// <summary>
        /// Null until the first miss, and only touched inside the lock. Because of that, the
        /// ContainsKey check and the later Add cannot disagree, and Add never meets a duplicate.
        /// </summary>
        private static Dictionary<int, string> cache;

        static SettingsStringDecoder()
        {
            syncRoot = new object();
        }

        internal static string ReadSettingsString(int Key, int Start, int Length)
        {
            int key = Key ^ 0x414A9C04;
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
                
                using (stream = assembly.GetManifestResourceStream("286290f799354f11ac12dea751a3bcbb"))
                {
                    data = new byte[stream.Length];
                    stream.Read(data, 0, System.Convert.ToInt32(stream.Length));
                }

                int bytearrayposition = Start;
                // For an assembly without an 8-byte token, control goes to the fixed-mask branch,
                // which gives a different offset for the same Start.
                Byte[] tokenBytes = assembly.GetName().GetPublicKeyToken();
                if (tokenBytes != null && tokenBytes.Length == 8)
                {
                    int a = BitConverter.ToInt32(tokenBytes, 0);
                    int b = BitConverter.ToInt32(tokenBytes, 4);
                    bytearrayposition = bytearrayposition ^ a ^ b;
                }
                else
                {
                    bytearrayposition = bytearrayposition ^ 0x12F7F5CA;
                }
                int bytearraylength = Length ^ 0x3C8D16AC;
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

                // Two bytes make one UTF-16 little-endian character, so a 10-byte slice gives a
                // 5-character string. An odd count leaves a trailing byte that decodes as a
                // replacement character.
                string s = System.Text.Encoding.Unicode.GetString(result);
                if (null == cache) 
                    cache = new Dictionary<int, string>();
                cache.Add(key, s);
                return s;
            }
        }
    }
}

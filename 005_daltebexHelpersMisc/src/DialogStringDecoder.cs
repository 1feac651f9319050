/*
 * Turns a masked Key, Start and Length into a string by cutting a slice out of an embedded
 * manifest resource, XOR-ing it with bytes from a System.Random seeded by the unmasked key, and
 * caching the result. All the work happens under one lock, so the lazily created cache and its
 * check-then-add step cannot race. A fixed seed makes System.Random repeat its sequence, and that
 * repetition is what lets the XOR restore the stored bytes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace daltebex.Helpers.Misc
{
    internal static class DialogStringDecoder
    {
        private static readonly object syncRoot;
        /// <summary>
        /// Stays null until the first miss. It is keyed only by the unmasked key, so a later call
        /// with the same Key but a different Start or Length gets the first string back.
        /// </summary>
        private static Dictionary<int, string> cache;

        static DialogStringDecoder()
        {
            syncRoot = new object();
        }

        internal static string ReadDialogString(int Key, int Start, int Length)
        {
            int key = Key ^ 0x1DC808D9;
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
                
                // Every cache miss reads the whole resource, not just the slice it needs.
                using (stream = assembly.GetManifestResourceStream("1a45ac3c1ded4cab8ac5aacbe323d23c"))
                {
                    data = new byte[stream.Length];
                    stream.Read(data, 0, System.Convert.ToInt32(stream.Length));
                }

                int bytearrayposition = Start;
                Byte[] tokenBytes = assembly.GetName().GetPublicKeyToken();
                // A strong-named assembly has an 8-byte token, and its two halves are folded into
                // the offset. Otherwise a fixed mask is used, so the same Start points somewhere
                // else when the signing changes.
                if (tokenBytes != null && tokenBytes.Length == 8)
                {
                    int a = BitConverter.ToInt32(tokenBytes, 0);
                    int b = BitConverter.ToInt32(tokenBytes, 4);
                    bytearrayposition = bytearrayposition ^ a ^ b;
                }
                else
                {
                    bytearrayposition = bytearrayposition ^ 0x320BDA92;
                }
                int bytearraylength = Length ^ 0x4899909C;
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
                cache.Add(key, s);
                return s;
            }
        }
    }
}

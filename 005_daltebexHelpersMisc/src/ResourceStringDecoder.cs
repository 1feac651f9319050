/*
 * Lazily decodes strings kept in an embedded resource and memoises them by key. A call unmasks its
 * three arguments, reads the resource and copies the addressed bytes. It XORs those bytes with a
 * keystream from System.Random seeded with the key and converts them from UTF-16. One lock covers
 * the lookup, the decode and the insert.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

internal static class ResourceStringDecoder
{
    private static readonly object syncRoot;
    private static Dictionary<int, string> cache;

    static ResourceStringDecoder()
    {
        syncRoot = new object();
    }

    internal static string LoadEmbeddedString(int Key, int Start, int Length)
    {
        int key = Key ^ 0x776299C9;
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
            
            // If the resource name is not found, the stream is null, and reading its Length throws
            // before any decoding starts.
            using (stream = assembly.GetManifestResourceStream("e7d4098b6ce34485a53d398f946f7880"))
            {
                data = new byte[stream.Length];
                stream.Read(data, 0, System.Convert.ToInt32(stream.Length));
            }

            int bytearrayposition = Start;
            Byte[] tokenBytes = assembly.GetName().GetPublicKeyToken();
            // The offset depends on how the assembly is signed. With an 8-byte token, both 4-byte
            // halves, read in machine byte order, are XOR-ed in.
            if (tokenBytes != null && tokenBytes.Length == 8)
            {
                int a = BitConverter.ToInt32(tokenBytes, 0);
                int b = BitConverter.ToInt32(tokenBytes, 4);
                bytearrayposition = bytearrayposition ^ a ^ b;
            }
            else
            {
                bytearrayposition = bytearrayposition ^ 0x22A1F4DC;
            }
            int bytearraylength = Length ^ 0x77938F5A;
            byte[] result = new byte[bytearraylength];
            int destinationindex = 0;

            for (int i = bytearrayposition; i < bytearrayposition + bytearraylength; i++)
            {
                result[destinationindex++] = data[i];
            }

            byte[] buf = new byte[bytearraylength];
            Random rnd = new System.Random(key);
            rnd.NextBytes(buf);
            // The keystream is exactly as long as the slice, so each byte is unmasked once.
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

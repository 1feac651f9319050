using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace daltebex.CommonX.ExceptionHandler
{
    /// <summary>
    /// Same scheme as the other decoders, but with its own resource name and constants, so an
    /// argument triple only decodes correctly through the class it was written for.
    /// </summary>
    static class ExceptionMessageDecoder
    {
        static readonly object lockObject;
        static Dictionary<int, String> resourceBuffer;
        static ExceptionMessageDecoder()
        {
            lockObject = new object();
        }

        internal static string DecodeString(Int32 Key, Int32 Start, Int32 Length)
        {
            // One lock per decoder class; the classes do not share a cache.
            lock (lockObject)
            {
                // Do not decrypt same data more than once
                Int32 uniqueKey = Key ^ 314658876;
                if (resourceBuffer != null && resourceBuffer.ContainsKey(uniqueKey))
                    return resourceBuffer[uniqueKey];

                // Read the contents of the embedded file.
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                Byte[] resourceBytes;
                using (Stream resourceStream = currentAssembly.GetManifestResourceStream("be71aac473cb43799d08293028ba0dd9"))
                {
                    resourceBytes = new Byte[resourceStream.Length];
                    // A single Read call is assumed to return the whole stream.
                    resourceStream.Read(resourceBytes, 0, Convert.ToInt32(resourceStream.Length));
                }

                // Calculate the actual position of the data from the assembly's public key token
                Int32 calculatedStart = Start;
                byte[] publicTokenBytes = currentAssembly.GetName().GetPublicKeyToken();
                // The offset changes with the signing token, so re-signing the assembly moves
                // every lookup.
                if (publicTokenBytes != null && publicTokenBytes.Length == 8)
                {
                    int token1 = BitConverter.ToInt32(publicTokenBytes, 0);
                    int token2 = BitConverter.ToInt32(publicTokenBytes, 4);
                    calculatedStart ^= token1 ^ token2;
                }
                else
                {
                    calculatedStart ^= 1257592329;
                }

                Int32 newLength = Length ^ 1547395851;
                Byte[] data = new Byte[newLength];
                Int32 index = 0;
                // Out-of-range offsets throw IndexOutOfRangeException rather than being caught.
                for (Int32 i = calculatedStart; i < calculatedStart + newLength; i++)
                    data[index++] = resourceBytes[i];

                // Generate the decryption key from the unique key
                Byte[] decryptionKey = new Byte[newLength];
                // The key stream is reproducible only because the same seed always gives the same
                // System.Random sequence.
                Random randomEngine = new Random(uniqueKey);
                randomEngine.NextBytes(decryptionKey);

                // Decrypt the data
                for (Int32 i = 0; i < newLength; ++i)
                    data[i] ^= decryptionKey[i];

                // Convert the UniCode bytes to a string
                String returnValueString = Encoding.Unicode.GetString(data);

                // Buffer it so we don't need to do this again for the rest of the application domain
                if (resourceBuffer == null)
                    resourceBuffer = new Dictionary<Int32, String>();

                // Add cannot throw for a duplicate key, because cached keys returned early.
                resourceBuffer.Add(uniqueKey, returnValueString);

                return returnValueString;
            }
        }
    }
}

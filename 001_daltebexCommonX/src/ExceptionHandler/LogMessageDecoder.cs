using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace daltebex.CommonX.ExceptionHandler
{
    /// <summary>
    /// The decoder used for log text. Its constants are separate from the exception decoder's, so
    /// argument triples cannot be moved between the two classes.
    /// </summary>
    static class LogMessageDecoder
    {
        static readonly object lockObject;
        static Dictionary<int, String> resourceBuffer;
        static LogMessageDecoder()
        {
            lockObject = new object();
        }

        internal static string DecodeString(Int32 Key, Int32 Start, Int32 Length)
        {
            // The lock also serialises the lazy creation of resourceBuffer.
            lock (lockObject)
            {
                // Do not decrypt same data more than once
                Int32 uniqueKey = Key ^ 2063084195;
                if (resourceBuffer != null && resourceBuffer.ContainsKey(uniqueKey))
                    return resourceBuffer[uniqueKey];

                // Read the contents of the embedded file.
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                Byte[] resourceBytes;
                // A missing resource gives a null stream, and the next line throws.
                using (Stream resourceStream = currentAssembly.GetManifestResourceStream("667ede5b57c74acd89e5d9e1beedfa4f"))
                {
                    resourceBytes = new Byte[resourceStream.Length];
                    resourceStream.Read(resourceBytes, 0, Convert.ToInt32(resourceStream.Length));
                }

                // Calculate the actual position of the data from the assembly's public key token
                Int32 calculatedStart = Start;
                byte[] publicTokenBytes = currentAssembly.GetName().GetPublicKeyToken();
                // Signed and unsigned builds resolve different offsets for the same arguments.
                if (publicTokenBytes != null && publicTokenBytes.Length == 8)
                {
                    int token1 = BitConverter.ToInt32(publicTokenBytes, 0);
                    int token2 = BitConverter.ToInt32(publicTokenBytes, 4);
                    calculatedStart ^= token1 ^ token2;
                }
                else
                {
                    calculatedStart ^= 195087520;
                }

                Int32 newLength = Length ^ 1768175817;
                Byte[] data = new Byte[newLength];
                Int32 index = 0;
                // There is no bounds check; an invalid triple throws IndexOutOfRangeException.
                for (Int32 i = calculatedStart; i < calculatedStart + newLength; i++)
                    data[index++] = resourceBytes[i];

                // Generate the decryption key from the unique key
                Byte[] decryptionKey = new Byte[newLength];
                // Decoding depends on System.Random producing the same sequence for the same seed.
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

                // Safe from duplicate-key errors because of the early return above.
                resourceBuffer.Add(uniqueKey, returnValueString);

                return returnValueString;
            }
        }
    }
}

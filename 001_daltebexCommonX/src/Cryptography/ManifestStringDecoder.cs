using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace daltebex.CommonX.Cryptography
{
    /// <summary>
    /// Turns a key, start and length triple into a string read from an embedded resource, and keeps
    /// each result for the life of the application domain.
    /// </summary>
    static class ManifestStringDecoder
    {
        static readonly object lockObject;
        static Dictionary<int, String> resourceBuffer;
        static ManifestStringDecoder()
        {
            lockObject = new object();
        }

        internal static string DecodeString(Int32 Key, Int32 Start, Int32 Length)
        {
            // The lock guards both the lazily created cache and the rule that each key is added
            // only once.
            lock (lockObject)
            {
                // Do not decrypt same data more than once
                Int32 uniqueKey = Key ^ 1010720345;
                if (resourceBuffer != null && resourceBuffer.ContainsKey(uniqueKey))
                    return resourceBuffer[uniqueKey];

                // Read the contents of the embedded file.
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                Byte[] resourceBytes;
                // The whole resource is loaded on every cache miss; a missing resource makes the
                // stream null, and the next line then fails.
                using (Stream resourceStream = currentAssembly.GetManifestResourceStream("00f1611ca4084b588525d4ebcbe829db"))
                {
                    resourceBytes = new Byte[resourceStream.Length];
                    // A single Read call is assumed to fill the whole buffer.
                    resourceStream.Read(resourceBytes, 0, Convert.ToInt32(resourceStream.Length));
                }

                // Calculate the actual position of the data from the assembly's public key token
                Int32 calculatedStart = Start;
                byte[] publicTokenBytes = currentAssembly.GetName().GetPublicKeyToken();
                // The start offset depends on the signing token, so the same arguments select
                // different bytes in a signed and an unsigned build.
                if (publicTokenBytes != null && publicTokenBytes.Length == 8)
                {
                    int token1 = BitConverter.ToInt32(publicTokenBytes, 0);
                    int token2 = BitConverter.ToInt32(publicTokenBytes, 4);
                    calculatedStart ^= token1 ^ token2;
                }
                else
                {
                    calculatedStart ^= 1071439666;
                }

                Int32 newLength = Length ^ 64826145;
                Byte[] data = new Byte[newLength];
                Int32 index = 0;
                // Reads outside the resource throw IndexOutOfRangeException; there is no bounds
                // check.
                for (Int32 i = calculatedStart; i < calculatedStart + newLength; i++)
                    data[index++] = resourceBytes[i];

                // Generate the decryption key from the unique key
                Byte[] decryptionKey = new Byte[newLength];
                // The key stream comes from System.Random seeded with uniqueKey, so decoding
                // relies on that generator giving the same sequence for the same seed.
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

                // Add cannot collide here, because the lookup above returned early for any cached
                // key.
                resourceBuffer.Add(uniqueKey, returnValueString);

                return returnValueString;
            }
        }
    }
}

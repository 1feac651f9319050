using System;
using System.Security.Cryptography;
using System.Security;
using daltebex.CommonX.Helpers.Cryptography;
using daltebex.CommonX.Properties;

using Microsoft.Win32;
using System.Text;
using System.Security.Permissions;

namespace daltebex.CommonX.Cryptography
{
    /// <summary>
    /// Implements the symmetric key helper.
    /// </summary>
    [SecurityCritical()]
    public class RijndaelCryptoHelper : ISymmetricCryptoProvider
    {
        #region Private fields
        private byte[] pKey;


        private const string SymmetricKey = "Symmetric key";
        private RegistryKey hKey;
        private ISymmetricCryptoKeyProvider keyProvider;
        #endregion

        #region CTORs
        /// <summary>
        /// Constructor
        /// </summary>
        public RijndaelCryptoHelper()
        {
        }

        /// <summary>
        /// Constructor, which determines the registry key and subkey
        /// </summary>
        /// <param name="regKey"></param>
        /// <param name="registryPath"></param>
        public RijndaelCryptoHelper(RegistryKey regKey, string registryPath)
        {
            // Both arguments are checked before the permission demand, so bad input fails as an
            // argument error rather than a security error.
            Guard.ArgumentNotNull(regKey, ManifestStringDecoder.DecodeString(1040608950, -890672136, 64826135));
            Guard.ArgumentNotNullOrEmptyString(registryPath, ManifestStringDecoder.DecodeString(1561524414, -890672558, 64826231));
            try
            {
                RegistryPermission r = new RegistryPermission(RegistryPermissionAccess.Read, regKey.Name + ManifestStringDecoder.DecodeString(364906677, -890672560, 64826147) + registryPath);

                // A failed demand is rethrown with a localized message and the original exception
                // kept as the inner exception.
                r.Demand();
            }
            catch (SecurityException securityException)
            {
                throw new SecurityException(Resources.AccessToRegistryKeyDenied, securityException);
            }

            // The subkey is opened read-only. Once it is open, every Encrypt and Decrypt call
            // takes its key from the registry value, unless a temporary key is given.
            hKey = regKey.OpenSubKey(registryPath, false);
            if (hKey == null)
            {
                throw new Exception(Resources.UnableLoadRegistryKey);
            }
        }
        #endregion

        #region Encrypt, Decrypt Methods
        /// <summary>
        /// Encrypts a byte array
        /// </summary>
        /// <param name="pValue"></param>
        /// <returns></returns>
        public byte[] Encrypt(byte[] pValue)
        {
            // Returned as an empty array only if no exception escapes, which in practice means the
            // result is never empty because of this default.
            byte[] ret = new byte[0];
            Guard.ArgumentNotNull(pValue, ManifestStringDecoder.DecodeString(53007469, -890672900, 64826227));

            // The key array is obtained before the try block, so a failure while reading the key
            // skips the clearing in finally.
            byte[] key = getRwcKey();
            SymmetricCryptographer sc = new SymmetricCryptographer(
                typeof(RijndaelManaged).ToString(),
                key,
                PaddingMode.PKCS7);
            try
            {

                ret = sc.Encrypt(pValue);
            }
            catch (CryptographicException cryptErr)
            {
                // Only the message is carried over; the original stack trace and inner exception
                // are lost.
                throw new CryptographicException(cryptErr.Message);
            }
            finally
            {
                // Clearing the key and resetting pKey makes a key passed in by the caller valid
                // for one operation only; the next call falls back to the key provider or the
                // built-in key.
                Array.Clear(key, 0, key.Length);
                // Because pKey is instance state, concurrent calls on one instance can pick up
                // each other's temporary key.
                pKey = null;
            }
            return ret;
        }

        /// <summary>
        /// Decrypts an encrypted byte array
        /// </summary>
        /// <param name="cipherValue"></param>
        /// <returns></returns>
        public byte[] Decrypt(byte[] cipherValue)
        {
            Byte[] ret = new Byte[0];
            Guard.ArgumentNotNull(cipherValue, ManifestStringDecoder.DecodeString(2106181314, -890672978, 64826201));

            byte[] key = getRwcKey();
            SymmetricCryptographer sc = new SymmetricCryptographer(
                typeof(RijndaelManaged).ToString(),
                key,
                PaddingMode.PKCS7);
            try
            {
                ret = sc.Decrypt(cipherValue);
            }
            catch (CryptographicException cryptErr)
            {
                throw new CryptographicException(cryptErr.Message);
            }
            finally
            {
                Array.Clear(key, 0, key.Length);
                // Same one-shot reset as in Encrypt.
                pKey = null;
            }
            return ret;
        }

        /// <summary>
        /// Returns an encrypted string
        /// </summary>
        /// <param name="pValue"></param>
        /// <returns></returns>
        public string Encrypt(string pValue)
        {
            Guard.ArgumentNotNullOrEmptyString(pValue, ManifestStringDecoder.DecodeString(986042538, -890673098, 64826209));
            // The text is encoded as UTF-16 before encrypting, so Decrypt(string) must decode with
            // the same encoding.
            return Convert.ToBase64String(
                Encrypt(Encoding.Unicode.GetBytes(pValue)));
        }

        /// <summary>
        /// Returns a decrypt string
        /// </summary>
        /// <param name="cipherValue"></param>
        /// <returns></returns>
        public string Decrypt(string cipherValue)
        {
            Guard.ArgumentNotNullOrEmptyString(cipherValue, ManifestStringDecoder.DecodeString(585828941, -890672650, 64826239));
            return Encoding.Unicode.GetString(
                Decrypt(Convert.FromBase64String(cipherValue)));
        }

        /// <summary>
        /// Encrypts a string with a temporary given key
        /// </summary>
        /// <param name="pKey"></param>
        /// <param name="pValue"></param>
        /// <returns></returns>
        public string Encrypt(string pKey, string pValue)
        {
            Guard.ArgumentNotNullOrEmptyString(pKey, ManifestStringDecoder.DecodeString(1919165026, -890672828, 64826125));
            Guard.ArgumentNotNullOrEmptyString(pValue, ManifestStringDecoder.DecodeString(904968059, -890672748, 64826225));
            //convert and pass the key
            this.pKey = Encoding.Unicode.GetBytes(pKey);
            return Convert.ToBase64String(
                Encrypt(Encoding.Unicode.GetBytes(pValue)));
        }

        /// <summary>
        /// Decrypts a string with a temporary given key
        /// </summary>
        /// <param name="pKey"></param>
        /// <param name="pValue"></param>
        /// <returns></returns>
        public string Decrypt(string pKey, string pValue)
        {
            Guard.ArgumentNotNullOrEmptyString(pKey, ManifestStringDecoder.DecodeString(676429950, -890672438, 64826125));
            Guard.ArgumentNotNullOrEmptyString(pValue, ManifestStringDecoder.DecodeString(1393016610, -890672872, 64826227));
            //convert and pass the key
            this.pKey = Encoding.Unicode.GetBytes(pKey);
            // This only works for text produced by Encrypt(string, string) with the same key
            // string.
            return Encoding.Unicode.GetString(Decrypt(Convert.FromBase64String(pValue)));
        }
        #endregion

        #region helper
        /// <summary>
        /// Returns the symmetric either from a temporary given or determined key
        /// </summary>
        /// <returns></returns>
        private byte[] getRwcKey()
        {
            byte[] key;
            // Priority order: the temporary pKey, then the registry value when a subkey is open,
            // then the key provider, then the built-in key.
            if (hKey == null || pKey != null)
            {
                string keyString;
                if (pKey != null)
                {
                    key = pKey;
                }
                else
                {
                    if (keyProvider != null)
                    {
                        // keyProvider is never assigned in this class, so it is only set if code
                        // outside this class assigns it.
                        keyString = keyProvider.GetSymmetricKey();
                    }
                    else
                    {
                        keyString = ManifestStringDecoder.DecodeString(913768614, -890672512, 64826129);
                    }
                    // ASCII encoding turns any non-ASCII character into '?', which silently
                    // changes the key.
                    key = Encoding.ASCII.GetBytes(keyString);
                }
                // This only drops the local reference; the original string stays in memory.
                keyString = String.Empty;
            }
            else
            {
                // get the registry key regKey as string.
                object registryValue = hKey.GetValue(SymmetricKey);
                if (registryValue == null)
                {
                    throw new Exception(Resources.UnableLoadRegistryKey);
                }
                string registryKey = registryValue.ToString();
                //// Convert string key in byte array.
                key = Encoding.ASCII.GetBytes(registryKey);
                registryKey = null;
            }

            return key;
        }
        #endregion
    }
}

using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace EnCryptDecrypt
{
    /// <summary>
    /// Encrypts the values of the cloud config files (config/api_*.xml): TripleDES (ECB, PKCS7) with the
    /// App.config key "SecurityKey", hashed with MD5 when useHashing; the cipher text is base64.
    /// </summary>
    public static class CryptorEngine
    {
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(toEncrypt), useHashing, true));
        }

        public static string Decrypt(string cipherString, bool useHashing)
        {
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(cipherString), useHashing, false));
        }

        private static byte[] Transform(byte[] data, bool useHashing, bool encrypt)
        {
            byte[] key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["SecurityKey"]);
            if (useHashing)
            {
                using (MD5 md5 = MD5.Create())
                {
                    key = md5.ComputeHash(key);
                }
            }
            using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            using (ICryptoTransform transform = encrypt ? tdes.CreateEncryptor() : tdes.CreateDecryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}

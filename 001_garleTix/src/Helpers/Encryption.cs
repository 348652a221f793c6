using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace garleTix.Helpers
{
    /// <summary>
    /// Hides values put in the 3-D Secure page's address: AES-256-CBC with a random IV put in front
    /// of the cipher text, written as URL-safe Base64.
    /// </summary>
    public class Encryption
    {
        static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("garleTix.3DSecure.Address"));

        public string Encrypt(string plainText)
        {
            using (var aes = Aes.Create())
            using (var output = new MemoryStream())
            {
                aes.Key = Key;
                aes.GenerateIV();
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }
    }
}

using System.IO;
using System.Security.Cryptography;

namespace easyLC
{
    /// <summary>
    /// Decrypts the licence data of a licence file. The maker's key is not part of the project and
    /// no key is made here, so decrypting fails.
    /// </summary>
    public static class AesHelper
    {
        private static readonly byte[] Key = new byte[0];
        private static readonly byte[] IV = new byte[0];

        public static byte[] Decrypt(byte[] encrypted)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.IV = IV;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                using (MemoryStream input = new MemoryStream(encrypted))
                using (CryptoStream crypto = new CryptoStream(input, decryptor, CryptoStreamMode.Read))
                using (MemoryStream output = new MemoryStream())
                {
                    crypto.CopyTo(output);
                    return output.ToArray();
                }
            }
        }
    }
}

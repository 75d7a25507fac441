using System;
using System.Text;
using System.Security.Cryptography;

namespace Dralelor {
    public static class Encrypt {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("LorvoRix-DDNS-Client-AES256-Key!");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("LorvoRix-DDNS-IV");

        public static string Encryption(string strPlain) {
            using (Aes aes = Aes.Create()) {
                ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV);
                byte[] plain = Encoding.UTF8.GetBytes(strPlain);

                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decryption(string strCipher) {
            using (Aes aes = Aes.Create()) {
                ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV);
                byte[] cipher = Convert.FromBase64String(strCipher);

                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}

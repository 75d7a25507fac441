/*
 * Turns a string into Base64 text protected by Windows DPAPI for the current user and back, using
 * UTF-8 and no extra entropy; another user account cannot decrypt it.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Dralelor {
    public static class Encrypt {
        public static string Encryption(string strPlain) {
            byte[] plain = Encoding.UTF8.GetBytes(strPlain);

            return Convert.ToBase64String(ProtectedData.Protect(plain, null, DataProtectionScope.CurrentUser));
        }

        public static string Decryption(string strCipher) {
            byte[] cipher = Convert.FromBase64String(strCipher);

            return Encoding.UTF8.GetString(ProtectedData.Unprotect(cipher, null, DataProtectionScope.CurrentUser));
        }
    }
}

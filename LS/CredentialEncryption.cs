using System;
using System.Security.Cryptography;
using System.Text;

namespace LS
{
    /// <summary>
    /// Encrypts stored passwords and keys (AES, with a random IV before the cipher text, base64) with the
    /// installation's key in tsysConfig.EncryptionKey, made on first use. A stored value keeps the hash of
    /// the key that encrypted it, so a changed key shows up as a hash that no longer matches.
    /// </summary>
    public static class CredentialEncryption
    {
        private static byte[] Key()
        {
            var key = Convert.ToString(DB.ExecuteScalar("SELECT EncryptionKey FROM tsysConfig"));
            if (key != "") return Convert.FromBase64String(key);
            using (var aes = Aes.Create())
            {
                DB.ExecuteNonQuery("UPDATE tsysConfig SET EncryptionKey = @key", DB.NewDBParameter("@key", Convert.ToBase64String(aes.Key)));
                return aes.Key;
            }
        }

        /// <summary>The hash of the installation's key, as stored beside each encrypted value.</summary>
        public static string KeyHash()
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Key()));
        }

        public static string EncodePassword(string password)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key();
                var plain = Encoding.UTF8.GetBytes(password);
                using (var encryptor = aes.CreateEncryptor())
                {
                    var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    var result = new byte[aes.IV.Length + cipher.Length];
                    aes.IV.CopyTo(result, 0);
                    cipher.CopyTo(result, aes.IV.Length);
                    return Convert.ToBase64String(result);
                }
            }
        }
    }
}

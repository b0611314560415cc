// Stand-in for the SnmpSharpNet library: the USM cryptography of RFC 3414 (password to key,
// localisation, HMAC-96, DES-CBC) and RFC 3826 (AES-CFB128), with the AES-192 key extensions.
using System;
using System.Linq;
using System.Security.Cryptography;

namespace SnmpSharpNet
{
    internal static class Usm
    {
        private static readonly RandomNumberGenerator Rng = RandomNumberGenerator.Create();
        private static long saltCounter = BitConverter.ToInt64(RandomBytes(8), 0);

        public static byte[] RandomBytes(int n)
        {
            var b = new byte[n];
            lock (Rng) Rng.GetBytes(b);
            return b;
        }

        private static HashAlgorithm Hash(AuthenticationDigests digest) =>
            digest == AuthenticationDigests.MD5 ? (HashAlgorithm)MD5.Create() :
            digest == AuthenticationDigests.SHA1 ? SHA1.Create() :
            throw new SnmpException("Privacy needs an authentication digest");

        /// <summary>Password to key (RFC 3414 A.2: the password repeated over 1 MiB, hashed), then localised: H(Ku || engineID || Ku).</summary>
        public static byte[] LocalKey(AuthenticationDigests digest, byte[] password, byte[] engineId)
        {
            if (password.Length == 0) throw new SnmpException("Empty USM password");
            using (var h = Hash(digest))
            {
                var stretched = new byte[1048576];
                for (int i = 0; i < stretched.Length; i++) stretched[i] = password[i % password.Length];
                var ku = h.ComputeHash(stretched);
                return h.ComputeHash(ku.Concat(engineId).Concat(ku).ToArray());
            }
        }

        public static byte[] PrivacyKey(AuthenticationDigests digest, PrivacyProtocols privacy, byte[] password, byte[] engineId)
        {
            var key = LocalKey(digest, password, engineId);
            int need = privacy == PrivacyProtocols.AES192 || privacy == PrivacyProtocols.AES192_CFB ? 24 : 16;
            using (var h = Hash(digest))
            {
                while (key.Length < need)
                {
                    key = privacy == PrivacyProtocols.AES192_CFB
                        ? key.Concat(LocalKey(digest, key, engineId)).ToArray()
                        : key.Concat(h.ComputeHash(key)).ToArray();
                }
            }
            return key.Take(need).ToArray();
        }

        /// <summary>HMAC-MD5-96 / HMAC-SHA-96 (RFC 3414 §6, §7): the first 12 bytes of the HMAC.</summary>
        public static byte[] Digest(AuthenticationDigests digest, byte[] key, byte[] message)
        {
            using (HMAC hmac = digest == AuthenticationDigests.MD5 ? (HMAC)new HMACMD5(key) : new HMACSHA1(key))
                return hmac.ComputeHash(message).Take(12).ToArray();
        }

        public static byte[] Encrypt(PrivacyProtocols privacy, byte[] key, int boots, int time, byte[] plain, out byte[] salt)
        {
            long counter;
            lock (Rng) counter = ++saltCounter;
            if (privacy == PrivacyProtocols.DES)
            {
                // RFC 3414 §8.1.1.1: salt = boots || local counter; IV = pre-IV xor salt.
                salt = BigEndian(boots).Concat(BigEndian((int)counter)).ToArray();
                var padded = new byte[(plain.Length + 7) / 8 * 8];
                Buffer.BlockCopy(plain, 0, padded, 0, plain.Length);
                using (var des = DesFor(key, salt))
                using (var enc = des.CreateEncryptor())
                    return enc.TransformFinalBlock(padded, 0, padded.Length);
            }
            salt = BigEndian((int)(counter >> 32)).Concat(BigEndian((int)counter)).ToArray();
            return AesCfb(key, AesIv(boots, time, salt), plain, encrypt: true);
        }

        public static byte[] Decrypt(PrivacyProtocols privacy, byte[] key, int boots, int time, byte[] salt, byte[] cipher)
        {
            if (salt.Length != 8) throw new SnmpException("Bad privacy parameters");
            if (privacy == PrivacyProtocols.DES)
            {
                if (cipher.Length % 8 != 0) throw new SnmpException("DES data is not a whole number of blocks");
                using (var des = DesFor(key, salt))
                using (var dec = des.CreateDecryptor())
                    return dec.TransformFinalBlock(cipher, 0, cipher.Length);
            }
            return AesCfb(key, AesIv(boots, time, salt), cipher, encrypt: false);
        }

        private static DES DesFor(byte[] key, byte[] salt)
        {
            var des = DES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.None;
            des.Key = key.Take(8).ToArray();
            des.IV = key.Skip(8).Take(8).Select((b, i) => (byte)(b ^ salt[i])).ToArray();
            return des;
        }

        /// <summary>RFC 3826 §3.1.2.1: IV = boots || time || salt.</summary>
        private static byte[] AesIv(int boots, int time, byte[] salt) => BigEndian(boots).Concat(BigEndian(time)).Concat(salt).ToArray();

        private static byte[] BigEndian(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        /// <summary>CFB with a 128-bit segment, built on the AES block function; no padding.</summary>
        private static byte[] AesCfb(byte[] key, byte[] iv, byte[] input, bool encrypt)
        {
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = key;
                using (var block = aes.CreateEncryptor())
                {
                    var output = new byte[input.Length];
                    var feedback = (byte[])iv.Clone();
                    var stream = new byte[16];
                    for (int at = 0; at < input.Length; at += 16)
                    {
                        block.TransformBlock(feedback, 0, 16, stream, 0);
                        int n = Math.Min(16, input.Length - at);
                        for (int i = 0; i < n; i++) output[at + i] = (byte)(input[at + i] ^ stream[i]);
                        Buffer.BlockCopy(encrypt ? output : input, at, feedback, 0, n);
                    }
                    return output;
                }
            }
        }
    }
}

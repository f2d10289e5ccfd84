using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace meltania.Utils
{
    /// <summary>
    /// Signs the session's requests with a key made of the PIN, the SMS code's hash and the session key.
    /// </summary>
    public class EncryptionProvider
    {
        private readonly byte[] _key;

        public EncryptionProvider(string pin, byte[] smsHash, byte[] sessionKey)
        {
            var parts = Encoding.UTF8.GetBytes(pin ?? string.Empty)
                .Concat(smsHash ?? new byte[0])
                .Concat(sessionKey ?? new byte[0])
                .ToArray();
            using (var sha = SHA256.Create())
                _key = sha.ComputeHash(parts);
        }

        public string Sign(string body)
        {
            using (var hmac = new HMACSHA256(_key))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(body)));
        }

        public static byte[] CreateSHA1(string text)
        {
            using (var sha = SHA1.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
        }
    }
}

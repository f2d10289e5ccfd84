using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MelraTia.Core.HttpRequests.API.Encoding
{
    /// <summary>
    /// Output is Base64 of "hexCipher|hexIV"; Decode expects exactly that layout, so both must
    /// change together.
    /// </summary>
    public static class AES
    {

        public static string Encode(string aesKey, string valueToEncode)
        {
            using (var aes = Aes.Create())
            {
                // Converts the hex key string to a byte array
                aes.Key = Hexadecimal.HexStringToByteArray(aesKey);

                // A fresh random IV per call, so the same input encrypts differently each time.
                aes.GenerateIV();

                // the IV must be appended to the cipher text, otherwise the decoder
                // will not be able to decode the value.

                var aesIV = Hexadecimal.ByteArrayToHexString(aes.IV);

                // convert the plain text string into a byte array

                var aesBuffer = System.Text.Encoding.ASCII.GetBytes(valueToEncode);
                // Read only after the CryptoStream is disposed, since disposing flushes the final
                // padded block.
                var ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // write the byte array into the crypto stream
                    // (it will end up in the memory stream)
                    cs.Write(aesBuffer, 0, aesBuffer.Length);
                }

                var encryptedValue = Hexadecimal.ByteArrayToHexString(ms.ToArray());

                // The pipe separator is safe here because both parts are lowercase hex.
                var encoded = Base64.Encode(encryptedValue + "|" + aesIV);
                return encoded;
            }
        }

        /// <summary>
        /// Requires aesKey to be the same hex key used to encode, and a value built by Encode; a
        /// missing separator makes the index lookup throw.
        /// </summary>
        public static string Decode(string aesKey, string valueToDecode)
        {
            // split the initialization vector from the value to decode
            var initializationVectorAndValueToDecode = Base64.Decode(valueToDecode);
            string[] splittedInitializationVectorAndValueToDecode = initializationVectorAndValueToDecode.Split('|');
            var initializationVector = splittedInitializationVectorAndValueToDecode[1];
            valueToDecode = splittedInitializationVectorAndValueToDecode[0];

            string responseValue = null;
            using (var aes = Aes.Create())
            {
                aes.Key = Hexadecimal.HexStringToByteArray(aesKey);
                aes.IV = Hexadecimal.HexStringToByteArray(initializationVector);

                var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (MemoryStream msDecrypt = new MemoryStream(Hexadecimal.HexStringToByteArray(valueToDecode)))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        // StreamReader defaults to UTF-8, which reads the ASCII bytes Encode wrote
                        // the same way.
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            responseValue = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return responseValue;
        }
    }
}

/*
 * Converts between byte arrays and hex strings at two characters per byte. AES uses it for keys,
 * IVs and cipher text.
 */
using System;
using System.Text;

namespace MelraTia.Core.HttpRequests.API.Encoding
{
    class Hexadecimal
    {
        public static byte[] HexStringToByteArray(string hexString)
        {
            // An odd length such as "abc" cannot pair into whole bytes.
            if (hexString.Length % 2 != 0)
            {
                throw new InvalidOperationException("Invalid hex string '" + hexString + "'");
            }

            byte[] byteArray = new byte[hexString.Length / 2];
            for (int x = 0; x < hexString.Length; x += 2)
            {
                string byteString = hexString.Substring(x, 2);
                // "0aFF" gives {0x0A, 0xFF}. Either letter case parses, and a non-hex pair throws.
                byteArray[x / 2] = Convert.ToByte(byteString, 16);
            }
            return byteArray;
        }

        public static string ByteArrayToHexString(byte[] byteArray)
        {
            StringBuilder sb = new StringBuilder(byteArray.Length * 2);
            foreach (var t in byteArray)
                sb.AppendFormat("{0:x2}", t);
            return sb.ToString();
        }
    }
}

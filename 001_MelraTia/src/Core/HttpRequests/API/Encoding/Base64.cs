/*
 * Converts text to and from Base64 through UTF-8 bytes. AES.Encode wraps its output with Encode,
 * and AES.Decode unwraps it.
 */
using System;
using System.Text;

namespace MelraTia.Core.HttpRequests.API.Encoding
{
    public static class Base64
    {
        public static string Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Decode(string base64EncodedData)
        {
            // Throws FormatException when the input is not valid Base64.
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
    }
}

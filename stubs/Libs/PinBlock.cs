// Stands in for the xpSetPINXMR PIN-block library (not served here): the ISO 9564 format-0 PIN block
// of a PIN and card number, encrypted under the card PIN key (3DES) when one is given.
using System;
using System.Security.Cryptography;

namespace xpSetPINXMR
{
    public class Execute
    {
        /// <summary>
        /// The PIN field "0" + length + PIN, padded with F to 16 nibbles, XOR the account field "0000"
        /// + the 12 rightmost card digits before the check digit; as upper-case hex, encrypted first
        /// when keyHex (16 or 24 bytes in hex) is not empty.
        /// </summary>
        public string GeneratePINBLock(string pin, string cardNumber, string keyHex)
        {
            if (string.IsNullOrEmpty(pin) || pin.Length < 4 || pin.Length > 12)
                throw new ArgumentException("The PIN has 4 to 12 digits", nameof(pin));
            var digits = (cardNumber ?? string.Empty).Replace(" ", string.Empty);
            if (digits.Length < 13)
                throw new ArgumentException("The card number is too short", nameof(cardNumber));
            var pinField = Convert.FromHexString(("0" + pin.Length.ToString("X") + pin).PadRight(16, 'F'));
            var panField = Convert.FromHexString("0000" + digits.Substring(digits.Length - 13, 12));
            var block = new byte[8];
            for (var i = 0; i < 8; i++)
                block[i] = (byte)(pinField[i] ^ panField[i]);
            if (!string.IsNullOrEmpty(keyHex))
            {
                using (var des = TripleDES.Create())
                {
                    des.Key = Convert.FromHexString(keyHex);
                    block = des.EncryptEcb(block, PaddingMode.None);
                }
            }
            return Convert.ToHexString(block);
        }
    }
}

/*
 * String helpers for input fields. Truncate cuts a string to a maximum length.
 * AmountValueTextChanged reads typed text as a count of cents and returns the parsed amount
 * together with its display text, or (-1, null) when there are no digits.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DorroVan;

namespace MelraTia.Core.Utils
{
    public static class FormatUtils
    {
        /// <summary>
        /// For example, "abcdef" with a maximum of 3 gives "abc". Null or empty input is returned
        /// unchanged.
        /// </summary>
        public static string Truncate(this string value, int maxLength) {
            return string.IsNullOrEmpty(value) ? value : value.Substring(0, Math.Min(value.Length, maxLength));
        }

        public static (decimal amount, string amountText) AmountValueTextChanged(string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Equals("0"))
            {
                return  (-1, null);
            }

            // Keeps the digits only, so "12,34 €" becomes "1234", which is read as 12.34. "00"
            // passes the earlier "0" check and gives an amount of 0. Over 29 digits makes
            // decimal.Parse throw OverflowException.
            var digitsOnly = Regex.Replace(value, @"\D", string.Empty);

            if (string.IsNullOrWhiteSpace(digitsOnly))
            {
                return (-1, null);
            }

            decimal amount = decimal.Parse(digitsOnly) / 100;
            var amountText = VMFormatter.ToAmountFormat(amount);

            return (amount, amountText);
        }
    }
}

/*
 * Turns numbers, amount texts, dates and bank account numbers into display strings in the
 * Portuguese style, without reading the thread's current culture. Every amount overload ends in
 * AmountWithoutCurrencyChar, which formats with the comma-decimal, dot-grouped format that Numbers
 * builds. The string overloads first go through ParseAmount, and they return the input unchanged
 * when it is not a number. Nullable overloads give an empty string for null. NIB and IBAN share
 * Group, and CaAccountNumberForIban cuts the account number out of either one.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DorroVan
{
    /// <summary>
    /// Formats values for display the Portuguese way: "1.234,56 €", "31-12-2024", "12,5%".
    /// NIB and IBAN are grouped in blocks of four.
    /// </summary>
    public static class VMFormatter
    {
        public const string Currency = "€";

        static readonly CultureInfo Culture = new CultureInfo("pt-PT");

        static NumberFormatInfo Numbers
        {
            get
            {
                // The getter clones the format on every call, so changing the separators never
                // alters the shared Culture instance.
                var format = (NumberFormatInfo)Culture.NumberFormat.Clone();
                format.NumberGroupSeparator = ".";
                format.NumberDecimalSeparator = ",";
                format.NumberGroupSizes = new[] { 3 };
                return format;
            }
        }

        /// <summary>
        /// The format pins two decimals and groups by three, so 1234.5m gives "1.234,50" and 0m
        /// gives "0,00".
        /// </summary>
        public static string AmountWithoutCurrencyChar(this decimal amount) => amount.ToString("#,0.00", Numbers);
        /// <summary>
        /// Casting a double to decimal throws OverflowException for NaN, infinity or values outside
        /// decimal's range.
        /// </summary>
        public static string AmountWithoutCurrencyChar(this double amount) => AmountWithoutCurrencyChar((decimal)amount);

        public static string ToAmountWithoutCurrencyChar(this decimal amount) => AmountWithoutCurrencyChar(amount);
        public static string ToAmountWithoutCurrencyChar(this decimal? amount) => amount.HasValue ? AmountWithoutCurrencyChar(amount.Value) : string.Empty;
        public static string ToAmountWithoutCurrencyChar(this double amount) => AmountWithoutCurrencyChar(amount);
        public static string ToAmountWithoutCurrencyChar(this float amount) => AmountWithoutCurrencyChar((decimal)amount);

        public static string ToAmountFormat(this decimal amount) => ToAmountFormat(amount, Currency);
        /// <summary>
        /// The currency follows after one space, so 1234.5m with "€" gives "1.234,50 €".
        /// </summary>
        public static string ToAmountFormat(this decimal amount, string currency) => AmountWithoutCurrencyChar(amount) + " " + currency;
        public static string ToAmountFormat(this decimal? amount) => amount.HasValue ? ToAmountFormat(amount.Value) : string.Empty;
        public static string ToAmountFormat(this double amount) => ToAmountFormat((decimal)amount);
        public static string ToAmountFormat(this int amount) => ToAmountFormat((decimal)amount);
        public static string ToAmountFormat(this double? amount) => amount.HasValue ? ToAmountFormat(amount.Value) : string.Empty;

        /// <summary>
        /// An amount the server sent as text (invariant "1234.5" or Portuguese "1.234,50").
        /// </summary>
        public static string ToAmountFormat(this string amount)
        {
            var value = ParseAmount(amount);
            // Text that ParseAmount cannot read comes back as it was sent, so the screen still
            // shows the server's value.
            return value.HasValue ? ToAmountFormat(value.Value) : amount;
        }

        public static string ToAmountFormat(this string amount, string currency)
        {
            var value = ParseAmount(amount);
            return value.HasValue ? ToAmountFormat(value.Value, currency) : amount;
        }

        public static string Amount(this decimal amount) => ToAmountFormat(amount);
        public static string Amount(this double amount) => ToAmountFormat(amount);
        /// <summary>
        /// The value of an amount written as text ("15.00" or "15,00"); 0 when it is not one.
        /// </summary>
        public static double Amount(this string amount) => (double)(ParseAmount(amount) ?? 0);

        public static string AmountCurrency(decimal amount) => ToAmountFormat(amount);
        public static string AmountCurrency(double amount) => ToAmountFormat(amount);
        public static string AmountCurrency(string amount) => ToAmountFormat(amount);

        /// <summary>
        /// Amount with the euro sign before it, for texts that show limits ("€ 1.000,00").
        /// </summary>
        public static string AmountOtherCurrency(this decimal amount) => Currency + " " + AmountWithoutCurrencyChar(amount);
        public static string AmountOtherCurrency(this double amount) => AmountOtherCurrency((decimal)amount);
        public static string AmountOtherCurrency(this string amount)
        {
            var value = ParseAmount(amount);
            return value.HasValue ? AmountOtherCurrency(value.Value) : amount;
        }

        /// <summary>
        /// The digits of an amount field count cents: "1050" is 10,50.
        /// </summary>
        public static decimal DecimalAmountFromString(string digits)
        {
            var clean = Regex.Replace(digits ?? string.Empty, "[^0-9]", string.Empty);
            // Non-digits are removed first, so "10,50 €" becomes "1050" and then 10.50. Input with
            // no digits, or null, gives 0. A digit string longer than decimal can hold throws
            // OverflowException.
            return clean.Length == 0 ? 0 : decimal.Parse(clean, CultureInfo.InvariantCulture) / 100;
        }

        /// <summary>
        /// The "0.##" format drops trailing zeros, so 12.5m gives "12,5%" and 12m gives "12%".
        /// </summary>
        public static string Percentage(decimal value) => value.ToString("0.##", Numbers) + "%";
        public static string Percentage(double value) => Percentage((decimal)value);

        public static string Date(DateTime date) => date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        public static string Date(DateTime? date) => date.HasValue ? Date(date.Value) : string.Empty;
        /// <summary>
        /// System.DateTime is written in full because the method named DateTime below hides the
        /// type's simple name inside this class. Text that does not parse is returned unchanged.
        /// </summary>
        public static string Date(string date) => System.DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? Date(d) : date;

        /// <summary>
        /// HH is the 24-hour clock, so 3 pm shows as "15:00".
        /// </summary>
        public static string DateTime(DateTime date) => date.ToString("dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture);
        public static string DateTime(DateTime? date) => date.HasValue ? DateTime(date.Value) : string.Empty;

        /// <summary>
        /// "5 março 2024" or "5 March 2024", in the language given by its id (e.g. "pt-PT").
        /// </summary>
        public static string DateWithMonthName(DateTime date, string languageId)
        {
            CultureInfo culture;
            // A null or empty id, or an id .NET does not know, falls back to pt-PT, so this never
            // throws for a bad language.
            try { culture = string.IsNullOrEmpty(languageId) ? Culture : new CultureInfo(languageId); }
            catch (CultureNotFoundException) { culture = Culture; }
            return date.ToString("d MMMM yyyy", culture);
        }

        public static string NIB(string nib) => Group(nib);

        public static string IBAN(string iban) => Group(iban);

        /// <summary>
        /// The 11-digit account number inside a bank IBAN or NIB.
        /// </summary>
        public static string CaAccountNumberForIban(string iban)
        {
            var nib = Regex.Replace(iban ?? string.Empty, @"\s+", string.Empty);
            // An IBAN-length value loses its first four characters, which turns it into NIB form
            // before the length check below.
            if (nib.Length == VMValidations.IbanLength)
                nib = nib.Substring(4);
            // A NIB-length value yields the characters that follow its first eight. Any other
            // length gives back the text with its whitespace removed.
            return nib.Length == VMValidations.NIB_LENGTH ? nib.Substring(8, VMValidations.CA_ACCOUNT_NUMBER_LENGTH) : nib;
        }

        /// <summary>
        /// The text with its characters in reverse order.
        /// </summary>
        public static string ReverseCharOrder(this string text)
        {
            // Unlike GetNumbers, this does not guard against null. Reversal works per char, so a
            // surrogate pair comes out split.
            var chars = text.ToCharArray();
            System.Array.Reverse(chars);
            return new string(chars);
        }

        /// <summary>
        /// Only the digits of the text, e.g. "36 meses" gives "36".
        /// </summary>
        public static string GetNumbers(this string text) => Regex.Replace(text ?? string.Empty, "[^0-9]", string.Empty);

        static string Group(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            // Whitespace already in the input is removed first, so a number that is already
            // grouped is regrouped the same way.
            var clean = Regex.Replace(value, @"\s+", string.Empty);
            // The lookahead stops a space being added after a block that ends the text:
            // "ABCDEFGHIJ" gives "ABCD EFGH IJ", and "ABCDEFGH" gives "ABCD EFGH".
            return Regex.Replace(clean, ".{4}(?!$)", "$0 ");
        }

        static decimal? ParseAmount(string amount)
        {
            if (string.IsNullOrWhiteSpace(amount))
                return null;
            // Invariant parsing is tried only when there is no comma, because NumberStyles.Number
            // would read a comma as a thousands separator. "1234.5" gives 1234.5. "1.234" also
            // goes this way and gives 1.234.
            if (decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) && !amount.Contains(","))
                return value;
            // Text with a comma is read with Portuguese separators, so "1.234,50" gives 1234.50.
            if (decimal.TryParse(amount, NumberStyles.Number, Numbers, out value))
                return value;
            return null;
        }
    }
}

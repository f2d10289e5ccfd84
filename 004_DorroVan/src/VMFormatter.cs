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
                var format = (NumberFormatInfo)Culture.NumberFormat.Clone();
                format.NumberGroupSeparator = ".";
                format.NumberDecimalSeparator = ",";
                format.NumberGroupSizes = new[] { 3 };
                return format;
            }
        }

        public static string AmountWithoutCurrencyChar(decimal amount) => amount.ToString("#,0.00", Numbers);
        public static string AmountWithoutCurrencyChar(double amount) => AmountWithoutCurrencyChar((decimal)amount);

        public static string ToAmountWithoutCurrencyChar(decimal amount) => AmountWithoutCurrencyChar(amount);
        public static string ToAmountWithoutCurrencyChar(double amount) => AmountWithoutCurrencyChar(amount);

        public static string ToAmountFormat(decimal amount) => AmountWithoutCurrencyChar(amount) + " " + Currency;
        public static string ToAmountFormat(decimal? amount) => amount.HasValue ? ToAmountFormat(amount.Value) : string.Empty;
        public static string ToAmountFormat(double amount) => ToAmountFormat((decimal)amount);
        public static string ToAmountFormat(double? amount) => amount.HasValue ? ToAmountFormat(amount.Value) : string.Empty;

        /// <summary>
        /// An amount the server sent as text (invariant "1234.5" or Portuguese "1.234,50").
        /// </summary>
        public static string ToAmountFormat(string amount)
        {
            var value = ParseAmount(amount);
            return value.HasValue ? ToAmountFormat(value.Value) : amount;
        }

        public static string Amount(decimal amount) => ToAmountFormat(amount);
        public static string Amount(double amount) => ToAmountFormat(amount);
        public static string Amount(string amount) => ToAmountFormat(amount);

        public static string AmountCurrency(decimal amount) => ToAmountFormat(amount);
        public static string AmountCurrency(double amount) => ToAmountFormat(amount);

        /// <summary>
        /// Amount with the euro sign before it, for texts that show limits ("€ 1.000,00").
        /// </summary>
        public static string AmountOtherCurrency(decimal amount) => Currency + " " + AmountWithoutCurrencyChar(amount);
        public static string AmountOtherCurrency(double amount) => AmountOtherCurrency((decimal)amount);
        public static string AmountOtherCurrency(string amount)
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
            return clean.Length == 0 ? 0 : decimal.Parse(clean, CultureInfo.InvariantCulture) / 100;
        }

        public static string Percentage(decimal value) => value.ToString("0.##", Numbers) + "%";
        public static string Percentage(double value) => Percentage((decimal)value);

        public static string Date(DateTime date) => date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        public static string Date(DateTime? date) => date.HasValue ? Date(date.Value) : string.Empty;
        public static string Date(string date) => System.DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? Date(d) : date;

        public static string DateTime(DateTime date) => date.ToString("dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture);
        public static string DateTime(DateTime? date) => date.HasValue ? DateTime(date.Value) : string.Empty;

        /// <summary>
        /// "5 março 2024" or "5 March 2024", in the language given by its id (e.g. "pt-PT").
        /// </summary>
        public static string DateWithMonthName(DateTime date, string languageId)
        {
            CultureInfo culture;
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
            if (nib.Length == VMValidations.IbanLength)
                nib = nib.Substring(4);
            return nib.Length == VMValidations.NIB_LENGTH ? nib.Substring(8, VMValidations.CA_ACCOUNT_NUMBER_LENGTH) : nib;
        }

        static string Group(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            var clean = Regex.Replace(value, @"\s+", string.Empty);
            return Regex.Replace(clean, ".{4}(?!$)", "$0 ");
        }

        static decimal? ParseAmount(string amount)
        {
            if (string.IsNullOrWhiteSpace(amount))
                return null;
            if (decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) && !amount.Contains(","))
                return value;
            if (decimal.TryParse(amount, NumberStyles.Number, Numbers, out value))
                return value;
            return null;
        }
    }
}

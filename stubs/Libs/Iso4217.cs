// Stands in for the ISO._4217 package (not served here): the alphabetic code of a currency from its
// ISO 4217 number, for the currencies the bank's card payments carry.
using System.Collections.Generic;

namespace ISO._4217
{
    public static class CurrencyCodesResolver
    {
        static readonly Dictionary<int, string> Codes = new Dictionary<int, string>
        {
            { 36, "AUD" }, { 124, "CAD" }, { 132, "CVE" }, { 156, "CNY" }, { 208, "DKK" }, { 348, "HUF" },
            { 392, "JPY" }, { 578, "NOK" }, { 643, "RUB" }, { 752, "SEK" }, { 756, "CHF" }, { 826, "GBP" },
            { 840, "USD" }, { 943, "MZN" }, { 946, "RON" }, { 973, "AOA" }, { 978, "EUR" }, { 985, "PLN" },
            { 986, "BRL" }, { 203, "CZK" }, { 949, "TRY" }, { 710, "ZAR" }, { 484, "MXN" }, { 344, "HKD" }
        };

        /// <summary>
        /// The code of the currency, or null for a number not in the table.
        /// </summary>
        public static string GetCodeByNumber(int number) => Codes.TryGetValue(number, out var code) ? code : null;
    }
}

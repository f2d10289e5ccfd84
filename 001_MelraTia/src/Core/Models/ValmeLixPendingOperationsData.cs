/*
 * Models a list of pending card operations with a status, and an authentication request built
 * around one such operation. Each operation can format itself for display. GetAmountWithCurrency
 * turns the integer Amount and the packed CurrencyCode into a culture-formatted amount, then calls
 * GetCurrencySymbol, which searches the installed cultures for a matching currency symbol. The
 * date properties also follow the current culture.
 */
using System.Collections.Generic;
using MelraTia.Core.Application;
using System;
using ISO._4217;
using System.Globalization;
using System.Linq;

namespace MelraTia.Core.Models
{
	public class ValmeLixPendingOperationsData
	{
		/// <summary>
		/// Starts as an empty list, so items can be added without a null check.
		/// </summary>
		public List<ValmeLixPendingOperationData> PendingOperations = new List<ValmeLixPendingOperationData>();

		public BelraTorStatus Status;
	}

	public class ValmeLixPendingOperationData
	{
		public string CardNumber;

		public string ServiceOperationCode;

		/// <summary>
		/// Drops the first ten characters, and throws if ServiceOperationCode is null or shorter
		/// than ten.
		/// </summary>
		public string ServiceOperationCodeTrunc => ServiceOperationCode.Substring(10);

		public string ServiceOperationTypeCode;

		public int Amount;

		public string AmountS;

		public int CurrencyCode;

		public string Description;

		public string MerchantName;

		public DateTime Date;

		/// <summary>
		/// Gives the day and abbreviated month followed by a literal comma; HourString gives
		/// 24-hour time with seconds.
		/// </summary>
		public string DateString => Date.ToString("dd MMM,", CultureInfo.CurrentCulture);

		public string HourString => Date.ToString("HH:mm:ss", CultureInfo.CurrentCulture);

		public string GetAmountWithCurrency()
		{
			// CurrencyCode packs two values. CurrencyCode / 10 goes into currencyDecimals and is
			// the number passed to the resolver. CurrencyCode % 10 goes into currencyCode and is
			// how many trailing digits of Amount are decimals. For example, 1232 gives lookup
			// number 123 and 2 decimals.
			int currencyDecimals = CurrencyCode / 10;
			
			int currencyCode = CurrencyCode % 10;

			var currencyCodeStr = CurrencyCodesResolver.GetCodeByNumber(currencyDecimals);

			var amountS = Amount.ToString();

			// When Amount has no more digits than the decimal count, zeros are prepended so at
			// least one integer digit remains. For Amount 5 with 2 decimals the value starts at -1
			// and is decremented to -2. The loop then runs three times, giving "0005".
			var currencyDecimalsI = amountS.Length - currencyCode;

			if (currencyDecimalsI < 1)
			{
				currencyDecimalsI--;
				while (currencyDecimalsI < 1)
				{
					amountS = "0" + amountS;
					currencyDecimalsI++;
				}
			}

			// Takes everything before the last decimal-count digits. int.Parse removes the padding
			// zeros, so "0005" gives integer part 0 and decimals "05". N0 adds the culture's group
			// separators; 123456 with 2 decimals gives "1,234" in an English culture.
			string amountInteger = amountS.Substring(0, amountS.Length - currencyCode);
			string finalInteger;

			finalInteger = int.Parse(amountInteger).ToString("N0", CultureInfo.CurrentCulture);

			string amountDecimals = amountS.Substring(amountS.Length - currencyCode, currencyCode);
			// With a decimal count of 0 the decimal part is empty, so no separator is added and
			// the amount prints as a whole number.
			string decimalPoint = string.IsNullOrWhiteSpace(amountDecimals) ? string.Empty : CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

			// The space before the symbol is always added, so when no symbol is found the result
			// ends with a space.
			return finalInteger + decimalPoint + amountDecimals + " " + GetCurrencySymbol(currencyCodeStr);
		}

		/// <summary>
		/// Scans every specific culture with a non-empty name and builds its RegionInfo. It returns
		/// the CurrencySymbol of the first region whose ISOCurrencySymbol matches code
		/// case-sensitively. The full scan runs on every call.
		/// </summary>
		private string GetCurrencySymbol(string code)
		{
			string currencySymbol;

			try
			{
				RegionInfo region = CultureInfo.GetCultures(CultureTypes.AllCultures)
				.Where((culture) => culture.Name.Length > 0 && !culture.IsNeutralCulture)
				.Select(culture => new { culture, region = new RegionInfo(culture.Name) })
				.Where(a => string.Equals(a.region.ISOCurrencySymbol, code, StringComparison.InvariantCulture))
				.Select(a => a.region)
				.First();

				currencySymbol = region.CurrencySymbol;
			}
			catch (Exception)
			{
				// If no region matches, First throws; RegionInfo construction can also throw for
				// some culture names. Either way the symbol falls back to empty.
				currencySymbol = string.Empty;
			}

			return currencySymbol;
		}
	}

	/// <summary>
	/// Pairs a status and one pending operation with a key string.
	/// </summary>
	public class ValmeLixRequestAuthenticationData
	{
		public BelraTorStatus Status;

		public ValmeLixPendingOperationData PendingOperation;

		public string key;
	}
}

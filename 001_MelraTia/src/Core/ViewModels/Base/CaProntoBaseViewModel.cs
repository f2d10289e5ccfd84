using System.Globalization;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using MelraTia.App;
using DorroVan;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.Services;

namespace MelraTia.Core.ViewModels.Base
{
    /// <summary>
    /// Number formatting is fixed to pt-PT with a dot as group separator, whatever the device
    /// culture.
    /// </summary>
    public class CaProntoBaseViewModel : CABaseViewModel
    {
        public CultureInfo Culture { get; set; }

        public override void ViewDidLoad()
        {
            Culture =  new CultureInfo("pt-PT");
            Culture.NumberFormat.NumberGroupSeparator = ".";
            Culture.NumberFormat.CurrencyGroupSeparator = ".";
            // Two decimals as on the phone: the ICU culture data of other runtimes give pt-PT three.
            Culture.NumberFormat.NumberDecimalDigits = 2;
        }

        /// <summary>
        /// Uses "N" with the culture's two decimals, so 1234.5 becomes "1.234,50". Culture is null
        /// until ViewDidLoad has run.
        /// </summary>
        public virtual string FormatFloatToText(double value)
        {
            return value.ToString("N", Culture);
        }
    }
}

using System.Globalization;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.Views
{
    /// <summary>
    /// Amount field with its currency label beside it. Amount reads the typed text, with a comma
    /// or a dot as the decimal separator; empty or unreadable text gives 0.
    /// </summary>
    public class AmountView : LinearLayout
    {
        public EditText AmountValue { get; private set; }
        public TextView CurrencyLabel { get; private set; }

        public AmountView(Context context) : base(context)
        {
            Initialize(context);
        }

        public AmountView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public decimal Amount =>
            decimal.TryParse(AmountValue.Text?.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount)
                ? amount
                : decimal.Zero;

        private void Initialize(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.amount_view_layout, this, true);
            AmountValue = FindViewById<EditText>(Resource.Id.amount_editText);
            CurrencyLabel = FindViewById<TextView>(Resource.Id.amount_currencyLabel);
        }
    }
}

/*
 * Parameters screen that, after the base update, shows the cached goal's target amount as a
 * grouped whole number.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpCategory;

namespace MelraTia.Droid.Activities.MyProject.MpPhoto
{
    [Activity(Label = "MpChangePhotoActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpChangeParametersActivity : MpBaseParametersActivity<MpChangeParametersViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void UpdateContent()
        {
            base.UpdateContent();
            // The int cast keeps only the whole part of the target amount.
            int amount = (int) App.EvreTor.Instance.GoalCache.Goal.GoalSettings.TargetAmount;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("pt-PT");
            ci.NumberFormat.NumberGroupSeparator = ".";
            ci.NumberFormat.CurrencyGroupSeparator = ".";
            // N0 with the pt-PT culture and "." as group separator gives no decimals and dots
            // between thousands, so 12500 becomes "12.500". The same int is then kept in
            // _originalTotalAmount.
            _totalAmount.Text = amount.ToString("N0", ci);
            _originalTotalAmount = amount;
        }
    }
}

/*
 * Fills the closing screen of the wallet flow from CwCompleteViewModel with a title, a
 * three-paragraph description and one button. Both the button and the system back key call the
 * view model's GoBackToRoot.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.CardWallet;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.CardWallet
{
    /// <summary>
    /// End of adding a card to the wallet: how to pay with it, and the button back to the start.
    /// </summary>
    [Activity(Label = "CwCompleteActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CwCompleteActivity : BaseViewModelActivity<CwCompleteViewModel>
    {
        TextView _title;
        TextView _description;
        Button _continueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cw_complete_activity);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _title = FindViewById<TextView>(Resource.Id.actionBarTitle);
            _description = FindViewById<TextView>(Resource.Id.cwCompleteDescription);
            _continueButton = FindViewById<Button>(Resource.Id.confirmButton);
        }

        public override void UpdateContent()
        {
            _title.Text = ViewModel.Title;
            // Only the wallet's name is bold in the sentence of texts 2 to 4.
            _description.Text = ViewModel.DescriptionText1 + "\n\n" + ViewModel.DescriptionText2 + " ";
            _description.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.DescriptionText3));
            // The blank lines split the text into three paragraphs: text 1, the sentence made of
            // texts 2 to 4, and text 5. The spaces around text 3 are added here because its bold
            // span is appended on its own.
            _description.Append(" " + ViewModel.DescriptionText4 + "\n\n" + ViewModel.DescriptionText5);
            _continueButton.Text = ViewModel.ButtonText;
        }

        public override void BindClicks()
        {
            _continueButton.Click += (sender, args) => ViewModel.GoBackToRoot();
        }

        /// <summary>
        /// base.OnBackPressed is not called, so the back key does not finish the activity itself.
        /// Leaving goes through the view model instead.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.GoBackToRoot();
        }
    }
}

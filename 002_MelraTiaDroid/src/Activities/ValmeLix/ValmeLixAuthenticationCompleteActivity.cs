/*
 * Completion screen that shows a plain message followed by a bold part, both passed in through the
 * launching Intent's extras. It calls the view model's NavigateBack as soon as it resumes.
 */
using Android.App;
using Android.Views;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.ValmeLix;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.ValmeLix
{
    [Activity(Label = "ValmeLixAuthenticationCompleteActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class ValmeLixAuthenticationCompleteActivity : BaseViewModelActivity<ValmeLixAuthenticationCompleteViewModel>
    {
        private TextView _messageTv;

        /// <summary>
        /// Intent extra keys that a caller must use to pass the message and its bold part.
        /// </summary>
        public const string MESSAGE_BUNDLE = "message";
        public const string MESSAGE_BOLD_BUNDLE = "message_bold";

        public override void BindClicks()
        {
        }

        public override void DefineViewComponents()
        {
            _messageTv = FindViewById<TextView>(Resource.Id.mbw_auth_complete_desc);
        }

        public override void UpdateContent()
        {
            // The trailing space separates the plain text from the bold span appended after it.
            _messageTv.Text = ViewModel.MessageText + " ";
            _messageTv.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.MessageBoldText));
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetContentView(Resource.Layout.mbw_authentication_complete_view);

            var extras = Intent.Extras;
            // The messages are copied into the view model before base.OnCreate, so they are
            // already set for any content update the base setup triggers.
            ViewModel.MessageText = extras.GetString(MESSAGE_BUNDLE);
            ViewModel.MessageBoldText = extras.GetString(MESSAGE_BOLD_BUNDLE);

            base.OnCreate(savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();
            ViewModel.NavigateBack();
        }
    }
}

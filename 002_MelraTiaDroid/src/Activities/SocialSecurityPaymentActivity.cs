/*
 * Form screen for a social security payment. It overlays the action bar, sets the recycler form
 * layout and binds the confirm button to SocialSecurityPaymentViewModel.ConfirmButton.
 */
using Android.App;

using Android.OS;

using MelraTia.App;
using MelraTia.Droid.Utils;


namespace MelraTia.Droid.Activities
{
    [Activity(Label = "SocialSecurityPaymentActivity")]
    public class SocialSecurityPaymentActivity : BaseFormActivity<SocialSecurityPaymentViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            // RequestFeature has to come before SetContentView, or Android throws.
            Window.RequestFeature(Android.Views.WindowFeatures.ActionBarOverlay);
            SetContentView(Droid.Resource.Layout.Fragment_Form_Recycler);

            base.OnCreate(bundle);
        }

        public override void BindClicks()
        {
            base.BindClicks();
            ComponentBinder.Bind(FindViewById<Android.Widget.Button>(Resource.Id.fragment_form_button_confirm),
                ViewModel.ConfirmButton);
        }
    }
}

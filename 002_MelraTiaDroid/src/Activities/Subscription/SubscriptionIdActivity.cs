/*
 * First subscription screen, where the user types a subscription ID, continues, or opens the
 * language choice. The layout is set over an overlaid action bar. Continue copies the typed ID
 * into ViewModel.SubscriptionId.InputValue and hides the keyboard. Both the back key and any
 * options menu item go back with a left-to-right slide animation.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Core;
using MelraTia.Core.Utils;
using MelraTia.Droid.Utils;

using AlriTo.Core.ViewModel;
using MelraTia.App;

namespace MelraTia.Droid.Activities.Subscription
{
    [Activity(Label = "SubscriptionIdActivity")]
    public class SubscriptionIdActivity : BaseViewModelActivity<RegistrationViewModel>
    {
        // Components
        Button _buttonContinue;
        Button _buttonLanguage;
        EditText _editTextSubscriptionId;

        protected override void OnCreate(Bundle bundle)
        {
            // Must come before SetContentView, or Android throws.
            Window.RequestFeature(Android.Views.WindowFeatures.ActionBarOverlay);
            SetContentView(Droid.Resource.Layout.Activity_SubscriptionId);
            base.OnCreate(bundle);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Runs on every start, so the resize mode and focusability are applied again each time
            // the screen is shown. It needs _editTextSubscriptionId to be assigned already by
            // DefineViewComponents.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            _editTextSubscriptionId.FocusableInTouchMode = true;

        }
        
        public override void DefineViewComponents()
        {
            _buttonContinue = FindViewById<Button>(Resource.Id.subscriptionid_button_continue);
            _editTextSubscriptionId = FindViewById<EditText>(Resource.Id.subscriptionid_editText_subscriptionid);
            _buttonLanguage = FindViewById<Button>(Resource.Id.Subscriptionid_button_language);
        }

        public override void UpdateContent()
        {
            // Binds the field to the view model, but the typed text is written back explicitly
            // only in the Continue handler.
            ComponentBinder.Bind(_editTextSubscriptionId, ViewModel.SubscriptionId);
        } 

        public override void BindClicks()
        {
            ComponentBinder.Bind(_buttonContinue,
                ViewModel.ConfirmationButton,
                (sende, e) => 
                {
                // The text is copied before the keyboard hides, so the view model gets whatever
                // was typed when the button was pressed.
                ViewModel.SubscriptionId.InputValue = _editTextSubscriptionId.Text;
                HideKeyboardForEditText(this,_editTextSubscriptionId);
                
                });
            ComponentBinder.Bind(_buttonLanguage, ViewModel.LanguagesButton);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Called after OnBackPressed finishes the activity, so the slide animation replaces
            // the default exit transition.
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every menu item, not only the up arrow, navigates back. Returning true marks the
            // selection as handled.
            ViewModel.NavigateBack();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
            return true;
        }
    }
}

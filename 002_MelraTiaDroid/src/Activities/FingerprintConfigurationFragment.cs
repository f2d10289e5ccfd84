/*
 * Shows the fingerprint settings screen. OnCreateView inflates the layout and subscribes to the
 * view model's UpdateViewEvent, so the title, the switch and the information text are filled from
 * the view model on the UI thread, but only while FirstTimeOnScreen is true. OnResume starts the
 * BugFraudHelper work and OnPause stops it, so it runs only while the fragment is in the
 * foreground. The DefineViewComponents, UpdateContent and BindClicks overrides are left empty,
 * because all widget wiring happens inside the event handler.
 */
using Android.Views;

using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Utils;
using Android.OS;
using Android.Content;
using static Android.Manifest;
using Android.App;

namespace MelraTia.Droid.Activities
{
    public class FingerprintConfigurationFragment : BaseFragment<FingerprintConfigurationViewModel>
    {
        /// <summary>
        /// Kept in a field so the UpdateViewEvent handler can find the widgets after OnCreateView
        /// has returned.
        /// </summary>
        Android.Views.View _rootView;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater,
            Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {

            _rootView = inflater.Inflate(Droid.Resource.Layout.Fragment_FingerprintConfiguration, container, false);
            ViewModel.UpdateViewEvent += () =>
            {
                // Events raised while FirstTimeOnScreen is false leave the widgets as they are.
                if (ViewModel.FirstTimeOnScreen)
                {
                    // View properties must be set on the UI thread, and the handler does not
                    // assume which thread raised the event.
                    Activity.RunOnUiThread(() =>
                    {
                        _rootView.FindViewById<Android.Widget.TextView>(Resource.Id.fingerprint_configuration_touchid_title).Text
                            = ViewModel.ListEntryEnableTouchIdSwitch.TextLabel.Text;

                        ComponentBinder.Bind(
                          _rootView.FindViewById<Android.Widget.Switch>(Resource.Id.fragment_fingerprint_configuration_switch),
                            ViewModel.ListEntryEnableTouchIdSwitch.OnOffSwitch
                        );

                        _rootView.FindViewById<Android.Widget.TextView>(Resource.Id.fingerprint_configuration_fingerprint_text).Text
                            = ViewModel.InformationText;
                    });
                }
            };
            // The view returned by base.OnCreateView is ignored, and the inflated _rootView is
            // returned.
            base.OnCreateView(inflater, container, savedInstanceState);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            BugFraudHelper.StartBugFraud(Activity);
        }

        public override void OnPause()
        {
            base.OnPause();
            BugFraudHelper.BugFraudSdk.Stop();
        }

        public override void DefineViewComponents()
        {
            //not to be used
        }

        public override void UpdateContent()
        {
            
        }

        public override void BindClicks()
        {
            //not to be used
        }

    }
}

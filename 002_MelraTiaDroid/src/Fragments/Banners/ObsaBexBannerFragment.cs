/*
 * Fills the fragment_cap_banner layout with a bold line, a regular line and a button label taken
 * from the constructor. Button taps are sent to the dashboard view model's cap onboarding flow.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using MelraTia.Core;

namespace MelraTia.Droid.Fragments.Banners
{
    public class ObsaBexBannerFragment : Fragment
    {
        private String _bannerMessageText;
        private String _bannerMessageBoldText;
        private String _bannerButtonText;
        MelraTia.App.NewDashboardViewModel _vm;

        public ObsaBexBannerFragment() : base()
        {
        }

        public ObsaBexBannerFragment(string capBannerMessageText, string capBannerMessageBoldText, string capBannerButtonText, MelraTia.App.NewDashboardViewModel vm) : base()
        {
            _bannerMessageText = capBannerMessageText;
            _bannerMessageBoldText = capBannerMessageBoldText;
            _bannerButtonText = capBannerButtonText;
            _vm = vm;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            // Uses the same view ids as the CCO banner, but in a different layout.
            View view = inflater.Inflate(Resource.Layout.fragment_cap_banner, container, false);

            TextView boldMessage = view.FindViewById<TextView>(Resource.Id.bannerMessageBold);
            TextView regularMessage = view.FindViewById<TextView>(Resource.Id.bannerMessageRegular);
            Button button = view.FindViewById<Button>(Resource.Id.bannerButton);

            boldMessage.Text = _bannerMessageBoldText;
            regularMessage.Text = _bannerMessageText;
            button.Text = _bannerButtonText;

            // The null-conditional call makes a tap do nothing when the fragment was built with
            // the parameterless constructor and so has no view model.
            button.Click += (sender, args) => {
                _vm?.GoToCapOnboarding();
            };

             
            return view;
        }

        

    }
}

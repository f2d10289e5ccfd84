/*
 * Shows a banner with a bold line, a regular line and a button, all taken from strings handed to
 * the constructor and written into the inflated fragment_cco_banner layout when the view is
 * created.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.Fragments.Banners
{
    public class CCOBannerFragment : Fragment
    {
        private String _bannerMessageText;
        private String _bannerMessageBoldText;
        private String _bannerButtonText;
        MelraTia.App.NewDashboardViewModel _vm;

        public CCOBannerFragment() : base()
        {
        }

        /// <summary>
        /// Stores the three texts and the view model in fields. OnCreateView reads them later, so
        /// these texts appear only when the view is built.
        /// </summary>
        public CCOBannerFragment(string ccoBannerMessageText, string ccoBannerMessageBoldText, string ccoBannerButtonText, MelraTia.App.NewDashboardViewModel vm) : base()
        {
            _bannerMessageText = ccoBannerMessageText;
            _bannerMessageBoldText = ccoBannerMessageBoldText;
            _bannerButtonText = ccoBannerButtonText;
            _vm = vm;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.fragment_cco_banner, container, false);

            TextView boldMessage = view.FindViewById<TextView>(Resource.Id.bannerMessageBold);
            TextView regularMessage = view.FindViewById<TextView>(Resource.Id.bannerMessageRegular);
            Button button = view.FindViewById<Button>(Resource.Id.bannerButton);

            // The bold text goes to bannerMessageBold and the plain message to
            // bannerMessageRegular. The button gets a label but no click handler here.
            boldMessage.Text = _bannerMessageBoldText;
            regularMessage.Text = _bannerMessageText;
            button.Text = _bannerButtonText;


            return view;
        }

    }
}

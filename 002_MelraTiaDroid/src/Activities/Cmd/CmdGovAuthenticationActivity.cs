/*
 * Hosts a WebView that shows the page at ViewModel.CmdGovUrl, with JavaScript and zoom turned on,
 * plus a back button. DefineViewComponents finds the two views, SetWebView configures them on
 * every resume, and UpdateContent loads the URL, so the lookups must run before either of those.
 * Back, from the button or the system key, goes through the view model; the system key calls
 * GoToCmdError instead while the view model reports busy.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Extensions;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdGovAuthenticationActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdGovAuthenticationActivity : CmdBaseActivity<CmdGovAuthenticationViewModel>
    {
        private WebView _webView;
        private ImageButton _backNavigate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate runs, so any view lookup made during the base
            // call finds the inflated views.
            SetContentView(Resource.Layout.activity_cmd_govAuthentication);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _webView = FindViewById<WebView>(Resource.Id.cmd_authenticationView);
            _backNavigate = FindViewById<ImageButton>(Resource.Id.cmd_backNavigate);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume; the back button's Click handler is detached before being
            // attached again, so it stays registered once.
            SetWebView();
        }

        public void SetWebView()
        {
            // A new client is created on every resume and replaces the previous one; it is given
            // this activity.
            _webView.SetWebViewClient(new CmdGovAmaWebViewClient(this));
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.BuiltInZoomControls = true;
            _webView.Settings.SetSupportZoom(true);
            _webView.ScrollBarStyle = ScrollbarStyles.OutsideInset;
            _webView.ScrollbarFadingEnabled = false;
            _backNavigate.Click -= OnBackNavigateClick;
            _backNavigate.Click += OnBackNavigateClick;
        }

        private void OnBackNavigateClick(object sender, System.EventArgs e)
        {
            ViewModel.NavigateBack();
        }

        public override void UpdateContent()
        {
            // Reads the URL from the view model each time content is updated; _webView must
            // already be set by DefineViewComponents.
            _webView.LoadUrl(ViewModel.CmdGovUrl);
        }

        public override void OnBackPressed()
        {
            // While the view model is busy, the system back key leads to GoToCmdError instead of a
            // plain NavigateBack.
            if (ViewModel.IsBusy)
            {
                ViewModel.GoToCmdError();
            }
            else
            {
                ViewModel.NavigateBack();
            }
            OverridePendingTransition(Resource.Animation.SlideInRightAnimation, Resource.Animation.SlideOutLeftAnimation);
        }
    }
}

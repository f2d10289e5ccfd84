/*
 * Shows the page at the view model's URL in a WebView with JavaScript and zoom turned on, and
 * passes page events to A2AWebviewClient. When the activity resumes with ReadyToNavigate set, it
 * asks the view model to go back on completion.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.App2App;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Extensions;

namespace MelraTia.Droid.Activities.App2App
{
    [Activity(Label = "A2AWebViewActivity", Theme = "@style/ParticularesThemeNoActionBar")]
    public class A2AWebViewActivity : BaseViewModelActivity<A2AWebViewViewModel>
    {
        private WebView _webView;
        public bool ReadyToNavigate = false;

        protected override void OnCreate(Bundle bundle)
        {
            // The layout is set before base creation so the WebView can be found by id when view
            // setup runs.
            SetContentView(Resource.Layout.activity_a2a_webview);
            base.OnCreate(bundle);
        }

        public override void DefineViewComponents()
        {
            _webView = FindViewById<WebView>(Resource.Id.a2a_webview);
            SetWebView();
            // SetWebView runs first, so the client and settings are already in place for the first
            // load.
            _webView.LoadUrl(ViewModel.URL);
        }

        public void SetWebView()
        {
            // The client receives this activity, so it can reach the activity's members.
            _webView.SetWebViewClient(new A2AWebviewClient(this));
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.BuiltInZoomControls = true;
            _webView.Settings.SetSupportZoom(true);
            _webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            _webView.ScrollbarFadingEnabled = false;
        }

        public override void BindClicks()
        {
        }

        public override void UpdateContent()
        {
        }


        protected override void OnResume()
        {
            base.OnResume();
            if (this.ReadyToNavigate)
            {
                ViewModel.GoBackOnCompletion();
            }
        }
    }
}

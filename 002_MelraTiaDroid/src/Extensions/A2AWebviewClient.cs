/*
 * Decides, for each link the web view is about to load, whether it stays in the embedded view or
 * goes to another app. The hosting activity's view model makes the decision. A link it does not
 * keep internal is sent out as a browsable view intent, and the activity is flagged as ready to
 * navigate.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Webkit;
using MelraTia.Droid.Activities.App2App;

namespace MelraTia.Droid.Extensions
{
    public class A2AWebviewClient : WebViewClient
    {
        readonly Context _context;
        public A2AWebviewClient(Context context)
        {
            this._context = context;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // The context must be the A2AWebViewActivity that created this client, because its
            // view model and flag are used below.
            A2AWebViewActivity webViewActivity = this._context as A2AWebViewActivity;
            var shouldNotOpenInternally = webViewActivity.ViewModel.ShouldContinueInternalNavigationFor(url);
            if (!shouldNotOpenInternally)
            {
                var uri = Android.Net.Uri.Parse(url);
                var intent = new Intent(Intent.ActionView, uri);
                webViewActivity.ReadyToNavigate = true;
                intent.AddCategory(Intent.CategoryDefault);
                intent.AddCategory(Intent.CategoryBrowsable);
                webViewActivity.StartActivity(intent);
                // True tells the web view not to load this URL itself.
                return true;
            }

            // False, so the web view loads the links that stay inside.
            return false;
        }
    }
}

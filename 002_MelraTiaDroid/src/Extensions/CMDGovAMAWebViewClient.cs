/*
 * Watches the web view during an authentication flow and reacts to two kinds of URL that the view
 * model recognizes. A cancellation URL sends the user to the contact error screen. A URL for which
 * GetAuthTokenFrom returns true starts navigation to the next step. Both checks run when a link is
 * about to load, and again when a load ends in an HTTP error; in that case the page is blanked
 * first.
 */
using System;
using Android.Graphics;
using Android.Webkit;
using MelraTia.Droid.Activities.Cmd;

namespace MelraTia.Droid.Extensions
{
    public class CmdGovAmaWebViewClient : WebViewClient
    {
        readonly Android.Content.Context _context;
        public CmdGovAmaWebViewClient(Android.Content.Context context)
        {
            _context = context;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            var currentActivity = _context as CmdGovAuthenticationActivity;

            // Cancellation is checked before the token, so a URL that matches both leads only to
            // the error screen.
            if (currentActivity.ViewModel.IsOperationCanceledFor(request.Url.ToString())) 
            {
                currentActivity.ViewModel.GoToContactUserError();
                return true;
            }

            if (currentActivity.ViewModel.GetAuthTokenFrom(request.Url.ToString())) 
            {
                // NavigateNextAsync runs on a thread-pool task and is not awaited, so this method
                // returns true at once while navigation goes on in the background.
                System.Threading.Tasks.Task.Run(async () => {
                    await currentActivity.ViewModel.NavigateNextAsync();
                });
                return true;
            }
            
            return false;
        }

        public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
        {
            base.OnReceivedHttpError(view, request, errorResponse);

            var currentActivity = _context as CmdGovAuthenticationActivity;
            if (currentActivity.ViewModel.IsOperationCanceledFor(request.Url.ToString()))
            {
                ShowBlankView(view);
                currentActivity.ViewModel.GoToContactUserError();
            }

            // Unlike in ShouldOverrideUrlLoading, this check also runs after a cancellation match,
            // because the first branch does not return.
            if (currentActivity.ViewModel.GetAuthTokenFrom(request.Url.ToString()))
            {
                ShowBlankView(view);
                System.Threading.Tasks.Task.Run(async () => {
                    await currentActivity.ViewModel.NavigateNextAsync();
                });
            }
        }

        private void ShowBlankView(WebView view)
        {
            // Navigating to about:blank and then loading an empty HTML document replaces the shown
            // page, and Invalidate forces a redraw.
            view.LoadUrl("about:blank");
            view.LoadDataWithBaseURL(null, string.Empty, "text/html", "UTF-8", null);
            view.Invalidate();
        }
    }
}

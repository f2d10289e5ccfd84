/*
 * Routes a web view's page loads: every finished page triggers the supplied callback, mailto links
 * become an email send intent started from the stored context, and any other link is loaded again
 * in the same web view. NewEmailIntent builds that intent and can also be called on its own.
 */
using Android.Content;
using Android.Net;
using Android.Webkit;
using System;

namespace MelraTia.Droid.Extensions
{
    public class DisclaimerWebViewClient : WebViewClient
    {
        private Action DidFinishLoading;
        private Context Context;

        public DisclaimerWebViewClient(Action DidFinishLoading, Context context)
        {
            this.DidFinishLoading = DidFinishLoading;
            this.Context = context;
        }


        /// <summary>
        /// The base handler runs first; DidFinishLoading then fires once for each finished page,
        /// including pages reached through followed links.
        /// </summary>
        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            DidFinishLoading();
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // Returning true means the web view does not follow the mailto link itself; any
            // missing recipient, subject, body or cc part is passed on as an empty string.
            if (url.StartsWith("mailto:"))
            {
                MailTo mailTo = MailTo.Parse(url);

                var address = mailTo.To == null ? "" : mailTo.To;
                var subject = mailTo.Subject == null ? "" : mailTo.Subject;
                var body = mailTo.Body == null ? "" : mailTo.Body;
                var cc = mailTo.Cc == null ? "" : mailTo.Cc;

                Intent i = NewEmailIntent(Context, address, subject, body, cc);
                Context.StartActivity(i);

                return true;
            }
            else
            {
                view.LoadUrl(url);
            }

            return true;
        }

        public static Intent NewEmailIntent(Context context, string address, string subject, string body, string cc)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.PutExtra(Intent.ExtraEmail, new string[] { address });
            intent.PutExtra(Intent.ExtraText, body);
            intent.PutExtra(Intent.ExtraSubject, subject);
            intent.PutExtra(Intent.ExtraCc, cc);
            intent.SetType("message/rfc822");
            return intent;
        }
    }
}

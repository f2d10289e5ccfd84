/*
 * TextView helpers: one renders an HTML string as styled text, and the other turns on inter-word
 * justification, each guarded by the API level its Android call needs.
 */
using Android.OS;
using Android.Text;
using Android.Widget;
using Java.Lang;

namespace MelraTia.Droid.Helpers
{
    public static class HtmlHelper
    {
        public static void SetHtmlText(TextView textView, string text)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                // From API 24 the flags overload is used; ModeLegacy keeps the older block
                // spacing.
                textView.TextFormatted = Html.FromHtml(text, FromHtmlOptions.ModeLegacy);
            }
            else
            {
                textView.TextFormatted = Html.FromHtml(text);
            }
        }

        /// <summary>
        /// Returns the same view so calls can be chained. Below API 26 the text stays unjustified.
        /// </summary>
        public static TextView JustifyText(this TextView description)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                description.JustificationMode = JustificationMode.InterWord;
            }

            return description;
        }
    }
}

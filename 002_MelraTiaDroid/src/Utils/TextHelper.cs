/*
 * Parses an HTML string into styled text, choosing the Html.FromHtml overload by OS level.
 */
using Android.OS;
using Android.Runtime;
using Android.Text;

namespace MelraTia.Droid.Utils
{
    public static class TextHelper
    {
        public static ISpanned HtmlText(string text)
        {
            // From API 24 the overload that takes a flag is used with legacy mode, which keeps the
            // same block spacing as the older single-argument call.
            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.N)
                return Html.FromHtml(text, FromHtmlOptions.ModeLegacy);
            else
                return Html.FromHtml(text);
        }
    }
}

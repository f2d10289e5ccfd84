/*
 * Builds a row for long text. GetCell casts the entry to VMListEntryDisclaimer, inflates
 * BigTextListItem through SetCellBase, and binds the disclaimer's web view component to the row's
 * WebView.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Long text, such as a disclaimer, shown in a web view.
    /// </summary>
    class BigTextListViewCell : BaseListViewCell
    {
        public BigTextListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var disclaimer = (VMListEntryDisclaimer)entryList;
            View v = SetCellBase(Resource.Layout.BigTextListItem, position, activity, parent, entryList);

            // Bind is called as an extension on the Android WebView here, instead of going through
            // ComponentBinder as the other rows do.
            v.FindViewById<Android.Webkit.WebView>(Resource.Id.webView).Bind(disclaimer.WebView);

            return v;
        }
    }
}

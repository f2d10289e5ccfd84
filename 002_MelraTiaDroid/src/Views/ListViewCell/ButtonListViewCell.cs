using Android.Content;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using MelraTia.Droid.Utils;
using DorroVan;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Row with a single button bound from the entry.
    /// </summary>
    class ButtonListViewCell : BaseListViewCell
    {
        public ButtonListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.ButtonListCell, position, activity, parent, entryList);
            VMListEntryButton button = (VMListEntryButton)entryList;

            Button btn = v.FindViewById<Button>(Resource.Id.listCellButton);
            // Clears the view's caption before binding gives it the entry's text; the entry is
            // left as it is for anything that reads it later.
            btn.Text = "";
            
            ComponentBinder.Bind(btn, button.Button);

            return v;
        }
    }
}

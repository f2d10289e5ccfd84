using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Menu row of an action list: icon and title, a divider under every row but the last; a tap runs the action.
    /// </summary>
    class ActionListTypeListViewCell : BaseListViewCell
    {
        public ActionListTypeListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var action = (VMListEntryActionListType)entryList;
            View v = SetCellBase(Resource.Layout.ActionListTypeListItem, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textview_label), action.TitleLabel);
            ComponentBinder.Bind(v.FindViewById<ImageView>(Resource.Id.imageview_icon), action.DetailImage.ImageName, activity);
            v.FindViewById<View>(Resource.Id.divider).Visibility = action.IsLast ? ViewStates.Gone : ViewStates.Visible;

            return v;
        }
    }
}

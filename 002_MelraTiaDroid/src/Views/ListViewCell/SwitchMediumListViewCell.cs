/*
 * Builds a medium-size switch row, binding its switch and a title label to the OnOffSwitch and
 * TextLabel of a VMListEntryMediumSwitch.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    class SwitchMediumListViewCell : BaseListViewCell
    {
        public SwitchMediumListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.SwitchMediumListCell, position, activity, parent, entryList);
            // The cast uses as, so any other entry type gives null, and the first Bind call below
            // throws NullReferenceException.
            VMListEntryMediumSwitch button = entryList as VMListEntryMediumSwitch;

            Switch btn = v.FindViewById<Switch>(Resource.Id.listCellSwitch);
            // This layout names its title labelTitle, not titleLabel as the plain switch row does.
            TextView titleLabel = v.FindViewById<TextView>(Resource.Id.labelTitle);
            
            ComponentBinder.Bind(btn, button.OnOffSwitch);
            ComponentBinder.Bind(titleLabel, button.TextLabel);
            return v;
        }
    }
}

/*
 * Builds a row with an on/off switch and a title label, binding them to the OnOffSwitch and
 * TextLabel of a VMListEntrySwitch.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    class SwitchListViewCell : BaseListViewCell
    {
        public SwitchListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.SwitchListCell, position, activity, parent, entryList);
            // The direct cast throws InvalidCastException for any other entry type, before either
            // view is bound.
            VMListEntrySwitch switchList = (VMListEntrySwitch)entryList;

            Switch listCellSwitch = v.FindViewById<Switch>(Resource.Id.listCellSwitch);
            // The binder links the switch to its view-model component, and the title label is
            // bound from TextLabel below.
            ComponentBinder.Bind(listCellSwitch, switchList.OnOffSwitch);

            TextView titleLabel = v.FindViewById<TextView>(Resource.Id.titleLabel);
            ComponentBinder.Bind(titleLabel, switchList.TextLabel);

            return v;
        }
    }
}

/*
 * Builds the top bar row for a movements list. The base setup inflates its layout, and one label
 * from the entry is bound to its text view.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
	class LastFifteenMovementsTopBarListViewCell : BaseListViewCell
	{     
        public LastFifteenMovementsTopBarListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
		{
			var view = SetCellBase(Resource.Layout.last_fifitenn_movements_topbar_list_view_cell_item, position, activity, parent, entryList);

			TextView titleLabel = view.FindViewById<TextView>(Resource.Id.tvlastFifteenMovementsTopBarText);

			// The cast throws if the entry is not a CAListEntryMovementsTopBar.
			CAListEntryMovementsTopBar listEntryPositions = (CAListEntryMovementsTopBar)entryList;

			Utils.ComponentBinder.Bind(titleLabel, listEntryPositions.LastFifteenMovementsLabel);

			return view;
		}
	}
}

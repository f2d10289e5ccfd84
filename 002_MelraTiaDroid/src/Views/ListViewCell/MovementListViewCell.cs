/*
 * Builds a list row for one movement. The base setup inflates its layout, and the entry's
 * description and amount labels are bound to the two text views.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
	class MovementListViewCell : BaseListViewCell
	{
        public MovementListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
		{
            var view = SetCellBase(Resource.Layout.movement_list_view_cell_item, position, activity, parent, entryList);

			// The cast throws if the entry is not a CAListEntryMovement.
			CAListEntryMovement movement = (CAListEntryMovement)entryList;

			TextView titleLabel = view.FindViewById<TextView>(Resource.Id.tvDescription);
			TextView amountLabel = view.FindViewById<TextView>(Resource.Id.tvAmount);

			Utils.ComponentBinder.Bind(titleLabel, movement.DescriptionValueLabel);
			Utils.ComponentBinder.Bind(amountLabel, movement.AmountValueLabel);

			return view;
		}
	}
}

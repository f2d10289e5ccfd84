/*
 * Builds a list row for one position. Title, amount and percentage labels are bound from the
 * entry, and their text is halved on narrower devices. When percentage text exists, two layouts
 * form a bar split by the binder's returned number, with the filled part tinted in the entry
 * colour.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
	class IntegratedPositionListViewCell : BaseListViewCell
    {
        public IntegratedPositionListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

        public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
        {			
            var view = SetCellBase(Resource.Layout.integrated_position_list_view_cell_item, position, activity, parent, entryList);

			TextView titleLabel = view.FindViewById<TextView>(Resource.Id.tvTitle);
			TextView amount = view.FindViewById<TextView>(Resource.Id.tvValue);
			TextView percentage = view.FindViewById<TextView>(Resource.Id.tvPercentage);
			LinearLayout percentageColor = view.FindViewById<LinearLayout>(Resource.Id.llPercentageColor);
			LinearLayout restPercentage = view.FindViewById<LinearLayout>(Resource.Id.llRestPercentage);

			CAListEntryIntegratedPosition listEntryPositions = (CAListEntryIntegratedPosition)entryList;

			Utils.ComponentBinder.Bind(titleLabel, listEntryPositions.TitleLabel);
			Utils.ComponentBinder.Bind(amount, listEntryPositions.AmountLabel);
			Utils.ComponentBinder.Bind(percentage, listEntryPositions.PercentageLabel);

            if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
            {
    			// TextSize is read in pixels and written back in pixels, so each label ends up at
    			// half the size its layout gives it, e.g. 32 px becomes 16 px.
    			titleLabel.SetTextSize(ComplexUnitType.Px, titleLabel.TextSize/2);
				amount.SetTextSize(ComplexUnitType.Px, amount.TextSize/2);
				percentage.SetTextSize(ComplexUnitType.Px, percentage.TextSize/2);
            }

			if (!VMValidations.IsNullOrEmpty(listEntryPositions.PercentageLabel.Text))
			{
				// The rest layout gets 150 minus the number the binder returns, so a return of 40
				// leaves 110.
				decimal percentageNumber = Utils.ComponentBinder.Bind(percentageColor, listEntryPositions.Percentage);
				Utils.ComponentBinder.Bind(restPercentage, 150 - percentageNumber);
				// Only the filled layout's background shape is tinted.
				percentageColor.ApplyColorToViewShape(listEntryPositions.Color.GetColorFromComponentColor());
			}
			return view;
		}
	}
}

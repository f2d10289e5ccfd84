/*
 * Builds the header row for a group of positions. Like the plain position row, it binds the title,
 * amount and percentage and can draw a split bar. It also tints a divider and shows an arrow icon
 * that matches the entry's expanded state.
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
	class IntegratedPositionTitleListViewCell : BaseListViewCell
    {
        public IntegratedPositionTitleListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
		{
            // Unlike the other cells, this one inflates directly instead of through SetCellBase.
            // Because attachToRoot is false, the parent only supplies layout parameters.
            View view = ((LayoutInflater)activity.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.integrated_position_title_list_view_cell_item, parent, false);

			TextView titleLabel = view.FindViewById<TextView>(Resource.Id.tvTitle);
			TextView amount = view.FindViewById<TextView>(Resource.Id.tvValue);
			TextView percentage = view.FindViewById<TextView>(Resource.Id.tvPercentage);
			LinearLayout percentageColor = view.FindViewById<LinearLayout>(Resource.Id.llPercentageColor);
			LinearLayout restPercentage = view.FindViewById<LinearLayout>(Resource.Id.llRestPercentage);
			View divider = view.FindViewById<View>(Resource.Id.v_Divider);
			ImageView expandCollapse = view.FindViewById<ImageView>(Resource.Id.iconExpandCollapse);

			CAListEntryIntegratedPositionTitle listEntryTitle = (CAListEntryIntegratedPositionTitle)entryList;

			divider.ApplyColorToViewShape(listEntryTitle.Color.GetColorFromComponentColor());
			Utils.ComponentBinder.Bind(titleLabel, listEntryTitle.TitleLabel);
			Utils.ComponentBinder.Bind(amount, listEntryTitle.AmountLabel);
			Utils.ComponentBinder.Bind(percentage, listEntryTitle.PercentageLabel);
			if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
            {			
				titleLabel.SetTextSize(ComplexUnitType.Px, titleLabel.TextSize/2);
				amount.SetTextSize(ComplexUnitType.Px, amount.TextSize/2);
				percentage.SetTextSize(ComplexUnitType.Px, percentage.TextSize/2);
            }

			// Drawables are looked up by name at run time, and GetIdentifier returns 0 when no
			// drawable has that name. The down arrow is the default, and the up arrow replaces it
			// when the entry is expanded.
			var ic = activity.Resources.GetIdentifier("down_arrow", "drawable", activity.PackageName);
			if (listEntryTitle.IsExpanded)
			{
				ic = activity.Resources.GetIdentifier("up_arrow", "drawable", activity.PackageName);
			}
			expandCollapse.SetImageResource(ic);

			if(!string.IsNullOrEmpty(listEntryTitle.PercentageLabel.Text))
			{
				// The rest layout gets 150 minus the binder's returned number, so a return of 60
				// leaves 90.
				decimal percentageNumber = Utils.ComponentBinder.Bind(percentageColor, listEntryTitle.Percentage);
				Utils.ComponentBinder.Bind(restPercentage, 150 - percentageNumber);
				percentageColor.ApplyColorToViewShape(listEntryTitle.Color.GetColorFromComponentColor());
			}
			return view;
		}
	}
}

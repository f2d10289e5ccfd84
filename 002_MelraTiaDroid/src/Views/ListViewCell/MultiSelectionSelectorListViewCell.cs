/*
 * Builds a row for a multi-selection selector using the generic selector layout. The entry's title
 * and selected-option text are written straight into the two text views, not through the binder.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    public class MultiSelectionSelectorListViewCell : BaseListViewCell
    {
        public MultiSelectionSelectorListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View view = SetCellBase(Resource.Layout.generic_selector_list_view_cell_item, position, activity, parent, entryList);

            var titleTextView = view.FindViewById(Resource.Id.tvGenericSelectorListViewCellItemTitleLabel) as TextView;
            var subtitleTextView = view.FindViewById(Resource.Id.tvGenericSelectorListViewCellItemSelectedOptionLabel) as TextView;

            // These as casts yield null on a type mismatch, so a wrong entry type or a missing
            // view fails at the next line with a NullReferenceException.
            var entry = entryList as VMListEntryMultiSelectionSelector;

            titleTextView.Text = entry.TitleLabel.Text;
            subtitleTextView.Text = entry.SelectedOptionLabel.Text;

			if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
            {
				// On narrow devices only the subtitle is halved; the title keeps its layout size.
				subtitleTextView.SetTextSize(ComplexUnitType.Px, subtitleTextView.TextSize/2);
            }

			return view;
        }
    }
}

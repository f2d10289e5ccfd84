/*
 * Builds the list row for a generic selector entry. The shared base setup inflates the layout, and
 * then the whole view goes to the binder.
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
	class GenericSelectorListViewCell : BaseListViewCell
	{
		public GenericSelectorListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
		{				
            View view = SetCellBase(Resource.Layout.generic_selector_list_view_cell_item, position, activity, parent, entryList);

			// The cast throws InvalidCastException if the entry is not a
			// CAListEntryGenericSelector.
			ComponentBinder.Bind(view, (CAListEntryGenericSelector)entryList);

			return view;
		}
	}
}

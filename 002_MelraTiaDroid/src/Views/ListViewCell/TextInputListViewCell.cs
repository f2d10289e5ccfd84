/*
 * Builds a text input row. It uses the currency layout when the entry's presentation type is
 * Currency and the plain input layout otherwise, then binds the title and the editable field.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
	class TextInputListViewCell : BaseListViewCell
	{		
        public TextInputListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static View GetCell(Context context, int position, VMListEntry entryList, View convertView, ViewGroup parent)
		{
			VMListEntryTextInput listEntryTextInput = (VMListEntryTextInput)entryList;
			bool isCurrency = listEntryTextInput.PresentationType.Equals(PresentationTypeInput.Currency);
            int layout = isCurrency ? Resource.Layout.input_currency_list_view_cell_item : Resource.Layout.input_list_view_cell_item;

			var view = SetCellBase(layout, position, context, parent, entryList);

			TextView titleLabel = view.FindViewById<TextView>(Resource.Id.tvTitle);
			EditText inputTextField = view.FindViewById<EditText>(Resource.Id.etInputTextField);

			Utils.ComponentBinder.Bind(titleLabel, listEntryTextInput.TitleLabel);
			Utils.ComponentBinder.Bind(inputTextField, listEntryTextInput.InputTextField);

			if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
            {
			    // Only the input field is halved on narrow devices: its pixel TextSize is read and
			    // set back at half, e.g. 40 px becomes 20 px.
			    inputTextField.SetTextSize(ComplexUnitType.Px, inputTextField.TextSize/2);
            }

			return view;
		}
	}	
}

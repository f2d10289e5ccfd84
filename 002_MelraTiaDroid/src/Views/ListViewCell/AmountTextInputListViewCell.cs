using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Amount typed in a number field: the text input row, whose layout follows the entry's presentation.
    /// </summary>
    class AmountTextInputListViewCell : BaseListViewCell
    {
        public AmountTextInputListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = TextInputListViewCell.GetCell(activity, position, (CAListEntryAmountTextInput)entryList, convertView, parent);

            return v;
        }
    }
}

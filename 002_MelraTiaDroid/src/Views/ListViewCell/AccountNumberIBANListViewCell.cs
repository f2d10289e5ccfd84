/*
 * Builds the transfer-destination row. GetCell casts the entry to CAListEntryAccountNumberIBAN and
 * inflates the row through SetCellBase, which also ties a tap on the row to the entry. It then
 * hands each view to ComponentBinder with its matching component: the title, the account and IBAN
 * buttons, the beneficiaries button, the label over the number and the input field.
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
    /// <summary>
    /// Destination of a transfer: account number or IBAN chosen by two buttons, the number field and the button that opens the beneficiaries.
    /// </summary>
    class AccountNumberIBANListViewCell : BaseListViewCell
    {
        public AccountNumberIBANListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var entry = (CAListEntryAccountNumberIBAN)entryList;
            View v = SetCellBase(Resource.Layout.AccountNumberIBANListItem, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTitle), entry.TitleLabel);
            // The cell holds no state between the account and IBAN buttons; each button receives
            // only its own component.
            ComponentBinder.Bind(v.FindViewById<Button>(Resource.Id.radioButton_account), entry.AccountButton);
            ComponentBinder.Bind(v.FindViewById<Button>(Resource.Id.radioButton_iban), entry.IBANButton);
            ComponentBinder.Bind(v.FindViewById<Button>(Resource.Id.beneficiariesButton), entry.BeneficiariesButton);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textView_info), entry.NumberInputLabel);
            ComponentBinder.Bind(v.FindViewById<EditText>(Resource.Id.editText_input), entry.InputTextField);

            return v;
        }
    }
}

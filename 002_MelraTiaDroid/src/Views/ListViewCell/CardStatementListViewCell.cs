/*
 * Builds the row for one card statement movement. GetCell casts the entry to
 * CAListEntryCardStatementItem and inflates CardStatementListItem through SetCellBase. It binds
 * five title and value pairs to their text views: description, movement date, value date, amount
 * and the Dc pair.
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
    /// One movement of a card statement: each title beside its value.
    /// </summary>
    class CardStatementListViewCell : BaseListViewCell
    {
        public CardStatementListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // An entry of another type throws here, before the layout is inflated.
            var item = (CAListEntryCardStatementItem)entryList;
            View v = SetCellBase(Resource.Layout.CardStatementListItem, position, activity, parent, entryList);

            // Each title is bound on one line and its value on the next; a new field needs both
            // views in the layout and both binds here.
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewDescriptionTitle), item.DescriptionTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewDescriptionValue), item.DescriptionValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewDateMovementTitle), item.DateMovimentTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewDateMovementValue), item.DateMovimentValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewDateValueTitle), item.DateValueTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewDateValueValue), item.DateValueValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewAmountTitle), item.AmountTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewAmountValue), item.AmountValueLabel);
            // The Dc pair's view ids use a tvStatement prefix, unlike the textView ids of the
            // other pairs.
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementDcTitle), item.DcTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementDcValue), item.DcValueLabel);

            return v;
        }
    }
}

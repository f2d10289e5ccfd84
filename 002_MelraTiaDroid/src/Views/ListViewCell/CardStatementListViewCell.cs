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
            var item = (CAListEntryCardStatementItem)entryList;
            View v = SetCellBase(Resource.Layout.card_statement_list_view_cell_item, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementDescriptionTitle), item.DescriptionTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementDescriptionValue), item.DescriptionValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementMovementDateTitle), item.DateMovimentTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementMovementDateValue), item.DateMovimentValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementValueDateTitle), item.DateValueTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementValueDateValue), item.DateValueValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementAmountTitle), item.AmountTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementAmountValue), item.AmountValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementDcTitle), item.DcTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvStatementDcValue), item.DcValueLabel);

            return v;
        }
    }
}

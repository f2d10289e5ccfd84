/*
 * Builds one card-movement row by inflating its layout through SetCellBase and binding four
 * title/value label pairs: movement date, value date, description and amount. Each label gets its
 * text from the matching field of the CAListEntryCardMovement entry through ComponentBinder. There
 * are no branches or state, so the row always shows all eight labels as bound.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using MelraTia.Droid.Utils;
using DorroVan;
using Android.Runtime;

namespace MelraTia.Droid.Views.ListViewCell
{
    class CardMovementListViewCell : BaseListViewCell
    {
        public CardMovementListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.CardMovementListCell, position, activity, parent, entryList);

            TextView dateMovimentTitleLabel = v.FindViewById<TextView>(Resource.Id.dateMovimentTitleLabel);
            TextView dateMovimentValueLabel = v.FindViewById<TextView>(Resource.Id.dateMovimentValueLabel);

            TextView dateValueTitleLabel = v.FindViewById<TextView>(Resource.Id.dateValueTitleLabel);
            TextView dateValueValueLabel = v.FindViewById<TextView>(Resource.Id.dateValueValueLabel);

            TextView descriptionTitleLabel = v.FindViewById<TextView>(Resource.Id.descriptionTitleLabel);
            TextView descriptionValueLabel = v.FindViewById<TextView>(Resource.Id.descriptionValueLabel);

            TextView amountTitleLabel = v.FindViewById<TextView>(Resource.Id.amountTitleLabel);
            TextView amountValueLabel = v.FindViewById<TextView>(Resource.Id.amountValueLabel);

            // This is a direct cast, so an entry of any other type throws InvalidCastException
            // here. That happens after the layout has been inflated, but before any label is
            // bound.
            CAListEntryCardMovement cAListEntryCardMovement = (CAListEntryCardMovement)entryList;

            // Each title label is bound right before its value label. The layout ids and the
            // view-model properties share the same names, so adding a new pair means following
            // that same naming on both sides.
            ComponentBinder.Bind(dateMovimentTitleLabel, cAListEntryCardMovement.DateMovimentTitleLabel);
            ComponentBinder.Bind(dateMovimentValueLabel, cAListEntryCardMovement.DateMovimentValueLabel);

            ComponentBinder.Bind(dateValueTitleLabel, cAListEntryCardMovement.DateValueTitleLabel);
            ComponentBinder.Bind(dateValueValueLabel, cAListEntryCardMovement.DateValueValueLabel);

            ComponentBinder.Bind(descriptionTitleLabel, cAListEntryCardMovement.DescriptionTitleLabel);
            ComponentBinder.Bind(descriptionValueLabel, cAListEntryCardMovement.DescriptionValueLabel);

            ComponentBinder.Bind(amountTitleLabel, cAListEntryCardMovement.AmountTitleLabel);
            ComponentBinder.Bind(amountValueLabel, cAListEntryCardMovement.AmountValueLabel);

            return v;
        }
    }
}

/*
 * Builds the row for one credit-card instalment campaign. GetCell casts the entry to
 * CAListEntryCardCampaignItem and inflates CardCampaignListItem through SetCellBase. It then binds
 * seven title and value pairs: campaign, total value, outstanding balance, instalment value,
 * initial date, due date and next payment. Each pair is a title label and a value label, bound to
 * two text views found in the inflated row.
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
    /// One instalment campaign of a credit card: each title beside its value.
    /// </summary>
    class CardCampaignListViewCell : BaseListViewCell
    {
        public CardCampaignListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // An entry of another type makes this cast throw before anything is inflated.
            var campaign = (CAListEntryCardCampaignItem)entryList;
            // Inflating through SetCellBase gives the row full width and its own height, and ties
            // a tap on it to the entry.
            View v = SetCellBase(Resource.Layout.CardCampaignListItem, position, activity, parent, entryList);

            // Each title is bound on one line and its value on the next. Adding a field therefore
            // needs a new pair of views in the layout and a new pair of binds here.
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewCampaignTitle), campaign.CampaignTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewCampaignValue), campaign.CampaignValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTotalValueTitle), campaign.TotalValueTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTotalValueValue), campaign.TotalValueValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewOutstandingBalanceTitle), campaign.OutstandingBalanceTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewOutstandingBalanceValue), campaign.OutstandingBalanceValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewInstallmentValueTitle), campaign.InstallmentsValueTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewInstallmentValueValue), campaign.InstallmentsValueValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewInitialDateTitle), campaign.InitialDateTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewInitialDateValue), campaign.InitialDateValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewDueDateTitle), campaign.DueDateTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewDueDateValue), campaign.DueDateValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewNextPaymentTitle), campaign.NextPaymentTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewNextPaymentValue), campaign.NextPaymentValueLabel);

            return v;
        }
    }
}

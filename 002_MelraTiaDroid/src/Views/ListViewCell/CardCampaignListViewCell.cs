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
            var campaign = (CAListEntryCardCampaignItem)entryList;
            View v = SetCellBase(Resource.Layout.card_campaign_list_view_cell_item, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignTitle), campaign.CampaignTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignValue), campaign.CampaignValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignTotalTitle), campaign.TotalValueTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignTotalValue), campaign.TotalValueValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignOutstandingTitle), campaign.OutstandingBalanceTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignOutstandingValue), campaign.OutstandingBalanceValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignInstallmentsTitle), campaign.InstallmentsValueTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignInstallmentsValue), campaign.InstallmentsValueValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignInitialDateTitle), campaign.InitialDateTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignInitialDateValue), campaign.InitialDateValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignDueDateTitle), campaign.DueDateTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignDueDateValue), campaign.DueDateValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignNextPaymentTitle), campaign.NextPaymentTitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCampaignNextPaymentValue), campaign.NextPaymentValueLabel);

            return v;
        }
    }
}

using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial;

namespace MelraTia.Droid.OtherComponents.MyProject.ViewHolders
{
    /// <summary>
    /// Head of the sync variant: the same as the plain head, plus the notice asking to bring the
    /// goal balances in line with the savings balance.
    /// </summary>
    public class MpSyncAccountLiquidateHeaderViewHolder : MpAccountLiquidateHeaderViewHolder
    {
        private readonly TextView _syncInfoTitle;
        private readonly TextView _syncInfoMessage;
        private readonly TextView _syncInfoExtraMessage;

        public MpSyncAccountLiquidateHeaderViewHolder(View itemView) : base(itemView)
        {
            _syncInfoTitle = itemView.FindViewById<TextView>(Resource.Id.liquidateSyncTitle);
            _syncInfoMessage = itemView.FindViewById<TextView>(Resource.Id.liquidateSyncDescription);
            _syncInfoExtraMessage = itemView.FindViewById<TextView>(Resource.Id.liquidateSyncDescriptionExtra);
        }

        public override void Bind(MpBaseAccountLiquidatePartialParametersViewModel viewModel)
        {
            base.Bind(viewModel);
            var syncViewModel = (MpSyncAccountLiquidatePartialParametersViewModel)viewModel;
            _syncInfoTitle.Text = syncViewModel.SyncInfoTitle;
            _syncInfoMessage.Text = syncViewModel.SyncInfoMessage;
            _syncInfoExtraMessage.Text = syncViewModel.SyncInfoExtraMessage;
        }
    }
}

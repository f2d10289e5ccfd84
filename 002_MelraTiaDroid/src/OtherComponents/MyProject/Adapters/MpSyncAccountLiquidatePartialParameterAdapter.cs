/*
 * Feeds a RecyclerView with a header row followed by one row per goal of the synced account's
 * partial liquidation parameters view model. Position 0 is tagged as header and gets
 * MpSyncAccountLiquidateHeaderViewHolder, bound to the whole view model. Every later position gets
 * the goal holder shared with the non-synced screen, bound to one goal and the view model. Goal
 * indices are shifted by one because the header comes first.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial;
using MelraTia.Droid.OtherComponents.MyProject.ViewHolders;


namespace MelraTia.Droid.OtherComponents.MyProject.Adapters
{
    public class MpSyncAccountLiquidatePartialParameterAdapter : RecyclerView.Adapter
    {
        readonly MpSyncAccountLiquidatePartialParametersViewModel _viewModel;

        public MpSyncAccountLiquidatePartialParameterAdapter(MpSyncAccountLiquidatePartialParametersViewModel _vm)
        {
            _viewModel = _vm;
        }

        /// <summary>
        /// The count is the goals plus the header. A null list still shows just the header, and 2
        /// goals give 3 rows.
        /// </summary>
        public override int ItemCount => _viewModel.Goals == null ? 1 : _viewModel.Goals.Count + 1;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (position == 0)
            {
                if (holder is MpSyncAccountLiquidateHeaderViewHolder vh)
                    vh?.Bind(_viewModel);
            }
            else
            {
                // Position n binds Goals[n - 1], so position 1 shows the first goal.
                if (holder is MpAccountLiquidateGoalViewHolder vh)
                    vh?.Bind(_viewModel.Goals[position - 1], _viewModel);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch ((ViewHolderType)viewType)
            {
                case ViewHolderType.HeaderViewType:
                    return new MpSyncAccountLiquidateHeaderViewHolder(LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.MpSyncAccountLiquidateHeaderViewHolder, parent, false));
                case ViewHolderType.GoalViewType:
                    return new MpAccountLiquidateGoalViewHolder(LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.MpAccountLiquidateGoalViewHolder, parent, false));

                default:
                    return null;
            }
        }

        public override int GetItemViewType(int position)
        {
            if (position == 0)
                return (int)ViewHolderType.HeaderViewType;
            return (int)ViewHolderType.GoalViewType;
        }

        /// <summary>
        /// Header is 0 and Goal is 1. GetItemViewType returns these values, and OnCreateViewHolder
        /// casts them back to choose a layout.
        /// </summary>
        enum ViewHolderType
        {
            HeaderViewType = 0,
            GoalViewType
        }
    }
}

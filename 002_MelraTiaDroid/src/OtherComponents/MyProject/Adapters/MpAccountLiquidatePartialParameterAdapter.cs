/*
 * Feeds a RecyclerView with one header row followed by one row per goal of the partial liquidation
 * parameters view model. GetItemViewType tags position 0 as header and every other position as
 * goal. OnCreateViewHolder inflates the layout for that tag, and OnBindViewHolder hands either the
 * whole view model or a single goal to the holder. Goal rows are shifted by one because the header
 * takes the first slot.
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
    public class MpAccountLiquidatePartialParameterAdapter : RecyclerView.Adapter
    {
        readonly MpBaseAccountLiquidatePartialParametersViewModel _viewModel;

        public MpAccountLiquidatePartialParameterAdapter(MpBaseAccountLiquidatePartialParametersViewModel _vm)
        {
            _viewModel = _vm;
        }

        /// <summary>
        /// The extra one is the header, so a null goal list still yields the header alone, and 3
        /// goals give a count of 4.
        /// </summary>
        public override int ItemCount => _viewModel.Goals == null ? 1 : _viewModel.Goals.Count + 1;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (position == 0)
            {
                if (holder is MpAccountLiquidateHeaderViewHolder vh)
                    vh?.Bind(_viewModel);
            }
            else
            {
                if (holder is MpAccountLiquidateGoalViewHolder vh)
                    vh?.Bind(_viewModel.Goals[position - 1], _viewModel);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch ((ViewHolderType)viewType)
            {
                case ViewHolderType.HeaderViewType:
                    return new MpAccountLiquidateHeaderViewHolder(LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.MpAccountLiquidateHeaderViewHolder, parent, false));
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
        /// HeaderViewType is 0 and GoalViewType takes 1. GetItemViewType returns these ints, and
        /// OnCreateViewHolder casts them back to pick a layout.
        /// </summary>
        enum ViewHolderType
        {
            HeaderViewType = 0,
            GoalViewType
        }
    }
}

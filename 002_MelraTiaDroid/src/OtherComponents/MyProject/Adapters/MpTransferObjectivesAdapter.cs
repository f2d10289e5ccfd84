/*
 * Lists the goals a transfer can go to, one row per entry in TargetGoals, and reports a tapped row
 * to the view model.
 */
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.ViewModels.MyProject.MpTransfer;
using MelraTia.Droid.OtherComponents.MyProject.ViewHolders;

namespace MelraTia.Droid.OtherComponents.MyProject.Adapters
{
    public class MpTransferObjectivesAdapter : RecyclerView.Adapter
    {
        private readonly MpTransferObjectiveSelectionViewModel _viewModel;

        /// <summary>
        /// There are no rows while TargetGoals is null.
        /// </summary>
        public override int ItemCount => _viewModel.TargetGoals?.Count ?? 0;

        public MpTransferObjectivesAdapter(MpTransferObjectiveSelectionViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as MpTransferObjectiveViewHolder;
            // The callback keeps the position it was bound with. A tap marks this holder as
            // selected and passes that index to SelectTarget.
            viewHolder?.Bind(_viewModel.TargetGoals[position], () =>
            {
                viewHolder.SetSelected(true);
                _viewModel.SelectTarget(position);
            });
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new MpTransferObjectiveViewHolder(LayoutInflater.From(parent.Context).Inflate(
                Resource.Layout.MpTransferObjectiveViewHolder, parent, false), _viewModel);
        }
    }
}

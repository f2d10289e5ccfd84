using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.MyProject.ViewHolders
{
    /// <summary>
    /// One goal of the partial account liquidation: its name and balance, and a bar from 0 to the
    /// balance for the whole euros to take from it. Each move goes to the view model, which caps
    /// the goal at what is left of the target; a capped amount moves the bar back.
    /// </summary>
    public class MpAccountLiquidateGoalViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        private readonly TextView _goalName;
        private readonly TextView _goalValue;
        private readonly TextView _liquidated;
        private readonly SeekBar _amountBar;
        private MpBaseAccountLiquidatePartialParametersViewModel _viewModel;
        private int _goalIndex;

        public MpAccountLiquidateGoalViewHolder(View itemView) : base(itemView)
        {
            _goalName = itemView.FindViewById<TextView>(Resource.Id.goalName);
            _goalValue = itemView.FindViewById<TextView>(Resource.Id.goalValue);
            _liquidated = itemView.FindViewById<TextView>(Resource.Id.liquidatedText);
            _amountBar = itemView.FindViewById<SeekBar>(Resource.Id.liquidateAmountSeekbar);
            _amountBar.ProgressChanged += AmountBarProgressChanged;
        }

        public void Bind(GoalDto goal, MpBaseAccountLiquidatePartialParametersViewModel viewModel)
        {
            _viewModel = null;
            _goalIndex = viewModel.Goals.IndexOf(goal);
            _goalName.Text = goal.Name;
            _goalValue.Text = viewModel.OfText + " " + VMFormatter.ToAmountFormat(goal.Balance);
            _amountBar.Max = (int)(goal.Balance ?? 0);
            _amountBar.Progress = (int)viewModel.Balances[_goalIndex];
            _liquidated.Text = VMFormatter.ToAmountFormat(viewModel.Balances[_goalIndex]);
            _viewModel = viewModel;
        }

        private void AmountBarProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            if (_viewModel == null || !e.FromUser)
                return;

            _viewModel.UpdateValue(e.Progress, _goalIndex);
            var stored = _viewModel.Balances[_goalIndex];
            _liquidated.Text = VMFormatter.ToAmountFormat(stored);
            if (stored != e.Progress)
                _amountBar.Progress = (int)stored;
        }
    }
}

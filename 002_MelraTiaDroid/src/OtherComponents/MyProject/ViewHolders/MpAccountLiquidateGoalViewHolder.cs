using System.Globalization;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.MyProject.ViewHolders
{
    /// <summary>
    /// One goal of the partial account liquidation: its name and balance, and the amount to take
    /// from it. Each edit goes to the view model, which caps the goal at what is left of the target;
    /// a capped amount is written back into the field.
    /// </summary>
    public class MpAccountLiquidateGoalViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        private readonly TextView _goalName;
        private readonly TextView _goalBalance;
        private readonly EditText _amount;
        private MpBaseAccountLiquidatePartialParametersViewModel _viewModel;
        private int _goalIndex;

        public MpAccountLiquidateGoalViewHolder(View itemView) : base(itemView)
        {
            _goalName = itemView.FindViewById<TextView>(Resource.Id.txt_mpLiquidateGoalName);
            _goalBalance = itemView.FindViewById<TextView>(Resource.Id.txt_mpLiquidateGoalBalance);
            _amount = itemView.FindViewById<EditText>(Resource.Id.edt_mpLiquidateGoalAmount);
            _amount.AfterTextChanged += AmountAfterTextChanged;
        }

        public void Bind(GoalDto goal, MpBaseAccountLiquidatePartialParametersViewModel viewModel)
        {
            _viewModel = null;
            _goalIndex = viewModel.Goals.IndexOf(goal);
            _goalName.Text = goal.Name;
            _goalBalance.Text = viewModel.OfText + " " + VMFormatter.ToAmountFormat(goal.Balance);
            _amount.Text = viewModel.Balances[_goalIndex] == 0 ? string.Empty : FormatAmount(viewModel.Balances[_goalIndex]);
            _viewModel = viewModel;
        }

        private void AmountAfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            if (_viewModel == null)
                return;

            decimal.TryParse(_amount.Text?.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value);
            _viewModel.UpdateValue(value, _goalIndex);

            var stored = _viewModel.Balances[_goalIndex];
            if (stored != value)
                _amount.Text = FormatAmount(stored);
        }

        private static string FormatAmount(decimal amount) => amount.ToString("0.##", CultureInfo.InvariantCulture);
    }
}

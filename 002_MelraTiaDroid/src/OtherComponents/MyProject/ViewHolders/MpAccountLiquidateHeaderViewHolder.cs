/*
 * RecyclerView header row of the partial account liquidation. Bind fills the fixed texts and
 * subscribes to the view model's UpdateGraphOnValueChanged; UpdateChart runs once at bind and
 * again on every raise of that event, rewriting the running total and swapping in a freshly built
 * donut chart. Only one view model is followed at a time, because a rebind detaches from the
 * previous one first.
 */
using Android.Views;
using Android.Widget;
using MelraTia.Core.Charts;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial;
using Microcharts.Droid;
using SkiaSharp;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.MyProject.ViewHolders
{
    /// <summary>
    /// Head of the partial account liquidation list: texts, the account, the amount to take and
    /// how much of it is spread over the goals, with the donut of what is left, redrawn on every
    /// value change.
    /// </summary>
    public class MpAccountLiquidateHeaderViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        private readonly TextView _subtitle;
        private readonly TextView _description;
        private readonly TextView _partialLiquidation;
        private readonly TextView _toBeLiquidated;
        private readonly TextView _target;
        private readonly TextView _toBeLiquidatedAmount;
        private readonly ChartView _chart;
        /// <summary>
        /// Null until the first Bind; it is kept so a rebind can detach from this view model's
        /// event.
        /// </summary>
        private MpBaseAccountLiquidatePartialParametersViewModel _viewModel;

        public MpAccountLiquidateHeaderViewHolder(View itemView) : base(itemView)
        {
            _subtitle = itemView.FindViewById<TextView>(Resource.Id.liquidationTitle);
            _description = itemView.FindViewById<TextView>(Resource.Id.liquidateDescription);
            _partialLiquidation = itemView.FindViewById<TextView>(Resource.Id.partialLiquidationLabel);
            _toBeLiquidated = itemView.FindViewById<TextView>(Resource.Id.willLiquidateLabel);
            _target = itemView.FindViewById<TextView>(Resource.Id.partialLiquidationAmount);
            _toBeLiquidatedAmount = itemView.FindViewById<TextView>(Resource.Id.willLiquidateAmount);
            _chart = itemView.FindViewById<ChartView>(Resource.Id.chartView);
        }

        public virtual void Bind(MpBaseAccountLiquidatePartialParametersViewModel viewModel)
        {
            // A rebound holder leaves the previous view model's event before following the new one.
            if (_viewModel != null)
                _viewModel.UpdateGraphOnValueChanged -= OnValueChanged;
            // Assigned before subscribing and before UpdateChart, which reads _viewModel, so every
            // handler call sees the view model now bound.
            _viewModel = viewModel;
            _viewModel.UpdateGraphOnValueChanged += OnValueChanged;

            _subtitle.Text = viewModel.SubtitleText;
            _description.Text = viewModel.DescriptionText;
            _partialLiquidation.Text = viewModel.PartialLiquidationText + " " + viewModel.AccountNumber;
            _toBeLiquidated.Text = viewModel.ToBeLiquidatedText;
            // The target is formatted once per bind; value changes refresh only the total and the
            // chart.
            _target.Text = VMFormatter.ToAmountFormat(viewModel.TargetLiquidationValue);
            UpdateChart();
        }

        /// <summary>
        /// Sender and arguments are ignored; any raise redraws from the view model's current
        /// values.
        /// </summary>
        private void OnValueChanged(object sender, System.EventArgs e) => UpdateChart();

        private void UpdateChart()
        {
            // Needs a bound view model, which holds because this runs only from Bind and from the
            // event Bind subscribes to.
            _toBeLiquidatedAmount.Text = VMFormatter.ToAmountFormat(_viewModel.TotalLiquidationValue);
            // A new chart object replaces the old one on each update, fed from ChartList,
            // DonutGraphValue and GraphText, with a transparent background so the row's own
            // background shows.
            _chart.Chart = new MpPartialLiquidationChart
            {
                Entries = _viewModel.ChartList,
                CenterValue = _viewModel.DonutGraphValue,
                CenterText = _viewModel.GraphText,
                BackgroundColor = SKColors.Transparent
            };
        }
    }
}

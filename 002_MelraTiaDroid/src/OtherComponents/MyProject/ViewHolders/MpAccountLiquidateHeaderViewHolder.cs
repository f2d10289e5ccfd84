using Android.Views;
using Android.Widget;
using MelraTia.Core.Charts;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial;
using Microcharts.Droid;
using SkiaSharp;

namespace MelraTia.Droid.OtherComponents.MyProject.ViewHolders
{
    /// <summary>
    /// Head of the partial account liquidation list: texts, the account and the donut of the
    /// amount still to be spread over the goals, redrawn on every value change.
    /// </summary>
    public class MpAccountLiquidateHeaderViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        private readonly TextView _subtitle;
        private readonly TextView _description;
        private readonly TextView _partialLiquidation;
        private readonly TextView _toBeLiquidated;
        private readonly ChartView _chart;
        private MpBaseAccountLiquidatePartialParametersViewModel _viewModel;

        public MpAccountLiquidateHeaderViewHolder(View itemView) : base(itemView)
        {
            _subtitle = itemView.FindViewById<TextView>(Resource.Id.txt_mpLiquidateHeaderSubtitle);
            _description = itemView.FindViewById<TextView>(Resource.Id.txt_mpLiquidateHeaderDescription);
            _partialLiquidation = itemView.FindViewById<TextView>(Resource.Id.txt_mpLiquidateHeaderAccount);
            _toBeLiquidated = itemView.FindViewById<TextView>(Resource.Id.txt_mpLiquidateHeaderToBeLiquidated);
            _chart = itemView.FindViewById<ChartView>(Resource.Id.chart_mpLiquidateHeaderDonut);
        }

        public virtual void Bind(MpBaseAccountLiquidatePartialParametersViewModel viewModel)
        {
            // A rebound holder leaves the previous view model's event before following the new one.
            if (_viewModel != null)
                _viewModel.UpdateGraphOnValueChanged -= OnValueChanged;
            _viewModel = viewModel;
            _viewModel.UpdateGraphOnValueChanged += OnValueChanged;

            _subtitle.Text = viewModel.SubtitleText;
            _description.Text = viewModel.DescriptionText;
            _partialLiquidation.Text = viewModel.PartialLiquidationText + " " + viewModel.AccountNumber;
            _toBeLiquidated.Text = viewModel.ToBeLiquidatedText;
            UpdateChart();
        }

        private void OnValueChanged(object sender, System.EventArgs e) => UpdateChart();

        private void UpdateChart()
        {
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

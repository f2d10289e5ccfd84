/*
 * Builds a list row holding an OxyPlot ring chart of two values. Each of the entry's two colours
 * is converted channel by channel to an OxyColor. Each value becomes one slice with its label and
 * colour, so the chart always has exactly two slices. A new PlotModel is built on every call and
 * assigned to the view.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Xamarin.Android;
using MelraTia.ViewModels;


namespace MelraTia.Droid.Views.ListViewCell
{
	class IntegratedPositionChartListViewCell : BaseListViewCell
	{
		public IntegratedPositionChartListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static View GetCell(Context activity, int position, DorroVan.VMListEntry entryList, View convertView, ViewGroup parent)
		{	
			View view = SetCellBase(Resource.Layout.integrated_position_chart_list_view_cell_item, position, activity, parent, entryList);

			CAListEntryIntegratedPositionChart listIntegratedPositionChart = (CAListEntryIntegratedPositionChart)entryList;

			PlotView plotView = view.FindViewById<PlotView>(Resource.Id.pvCirclePositionChart);
			// The Android view and the plot model are both made transparent, so the row background
			// shows through the chart.
			plotView.SetBackgroundColor(Color.Transparent);

			PlotModel pieModel = new PlotModel { IsLegendVisible = true, Background = OxyColors.Transparent};

			OxyColor firstColor = OxyColor.FromArgb((byte)listIntegratedPositionChart.FirstColor.A
													,(byte)listIntegratedPositionChart.FirstColor.R
													,(byte)listIntegratedPositionChart.FirstColor.G
													,(byte)listIntegratedPositionChart.FirstColor.B);

			OxyColor secondColor = OxyColor.FromArgb((byte)listIntegratedPositionChart.SecondColor.A
													,(byte)listIntegratedPositionChart.SecondColor.R
													,(byte)listIntegratedPositionChart.SecondColor.G
													,(byte)listIntegratedPositionChart.SecondColor.B);

			// The inner diameter is smaller than the outer diameter, which leaves a hole in the
			// middle and draws a ring instead of a full pie.
			PieSeries pieSeries = new PieSeries { InnerDiameter = 0.6, Diameter = 0.8, StrokeThickness = 2.0 };
			pieSeries.FontSize = 15;
			pieSeries.FontWeight = 25;
			pieSeries.StartAngle = 377.0;
			pieSeries.TickRadialLength = 10;
			pieSeries.TickHorizontalLength = 10;
			pieSeries.TickDistance = 10;

			// Slices are sized in proportion to their values, so values 30 and 70 fill 30% and 70%
			// of the ring.
			pieSeries.Slices = new List<PieSlice>
			{
				new PieSlice(listIntegratedPositionChart.FirstLabel.Text, (double)listIntegratedPositionChart.FirstValue) { Fill = firstColor },
				new PieSlice(listIntegratedPositionChart.SecondLabel.Text, (double)listIntegratedPositionChart.SecondValue) { Fill = secondColor }
			};

			pieModel.Series.Add(pieSeries);
			plotView.Model = pieModel;

			return view;
		}
	}
}

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Use of a card's limit: title, the used part and the total, and a bar split by the used percentage in the entry's colours.
    /// </summary>
    class CardsChartListViewCell : BaseListViewCell
    {
        public CardsChartListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var chart = (VMListEntryCardChart)entryList;
            View v = SetCellBase(Resource.Layout.CardChartListItem, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTitle), chart.ChartTitle);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewPartialPercentage), chart.ParcialPercentageLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewPartialValue), chart.ParcialValueLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTotalValue), chart.TotalValueLabel);

            var used = v.FindViewById<LinearLayout>(Resource.Id.llCardsChartUsed);
            var rest = v.FindViewById<LinearLayout>(Resource.Id.llCardsChartRest);
            // The two parts of the bar share 100: a bound used part of 30 leaves 70.
            decimal usedPercentage = ComponentBinder.Bind(used, chart.PercentageValue);
            ComponentBinder.Bind(rest, 100 - usedPercentage);
            used.ApplyColorToViewShape(chart.ChartColor.GetColorFromComponentColor());
            rest.ApplyColorToViewShape(chart.ChartPlaceholderColor.GetColorFromComponentColor());

            return v;
        }
    }
}

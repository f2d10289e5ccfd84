/*
 * Holds two titled values with their colors for a chart row. The constructor stores them as given
 * and computes nothing from them.
 */
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryIntegratedPositionChart : VMListEntry
    {
        public VMUIComponentLabel FirstLabel { get; private set; }
        public VMUIComponentLabel SecondLabel { get; private set; }
        public decimal FirstValue { get; private set; }
        public decimal SecondValue { get; private set; }
        public VMColor FirstColor { get; private set; }
        public VMColor SecondColor { get; private set; }

        public CAListEntryIntegratedPositionChart(string firstTitle, string secondTitle, decimal firstValue, decimal secondValue, VMColor firstColor, VMColor secondColor)
        {
            FirstLabel = new VMUIComponentLabel {Text = firstTitle};
            SecondLabel = new VMUIComponentLabel {Text = secondTitle};
            // The values are not checked or scaled here, so they reach the chart exactly as
            // passed.
            FirstValue = firstValue;
            SecondValue = secondValue;
            FirstColor = firstColor;
            SecondColor = secondColor;
        }
    }
}

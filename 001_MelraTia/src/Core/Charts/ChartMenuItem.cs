/*
 * A Microcharts entry that also records which category it stands for.
 */
using meltania.Proxies.MyProject;
using Microcharts;
using SkiaSharp;

namespace MelraTia.Core.Charts
{
	public class ChartMenuItem : Entry
	{
		public CategoryType CategoryType { get; set; }

		public ChartMenuItem(float value) : base(value)
		{ }
	}
}

/*
 * Draws an animated ring chart with no labels, plus a bold centre value and a smaller caption line
 * beneath it. The ring's radius is 0.95 of half the shorter view side. AnimationProgress grows the
 * sector sweeps and fades both the sectors and the text.
 */
using System;
using System.Linq;
using Microcharts;
using SkiaSharp;

namespace MelraTia.Core.Charts
{
	public class MpPartialLiquidationChart : Chart
	{
		/// <summary>
		/// Values longer than 10 characters drop to 0.25 of the radius, others use 0.28. The
		/// initial "50 €" keeps the 0.35 default until the first assignment.
		/// </summary>
		public string CenterValue
		{
			get => _centerValue;
			set
			{
				_centerValue = value;
				CenterValueSizePerc = CenterValue.Length > 10
									? 0.25f
									: 0.28f;
			}
		}

		public float MarginPerc { get; set; } = 0.95f;

		public float HoleRadius { get; set; } = 0.67f;

		public float SectionMarginDefault { get; set; } = 6f;

		public string CenterText { get; set; } = "para liquidar";

		public float CenterValueSizePerc { get; set; } = 0.35f;

		public float CenterTextSizePerc { get; set; } = 0.18f;

		public SKColor CenterTextColor { get; set; } = SKColor.Parse("#55667b");

		private string _centerValue = "50 €";

		public MpPartialLiquidationChart()
		{
		}

		public override void DrawContent(SKCanvas canvas, int width, int height)
		{
			// An empty entry list passes this check; DrawCircles then draws nothing and only the
			// centre text appears.
			if (Entries == null)
				return;

			var centerX = width / 2f;
			var centerY = height / 2f;
			var mainCircleRadius = (Math.Min(width, height) * MarginPerc) / 2f;

			canvas.Translate(centerX, centerY);

			DrawCenterText(canvas, mainCircleRadius);
			DrawCircles(canvas, mainCircleRadius);
		}

		private void DrawCircles(SKCanvas canvas, float mainCircleRadius)
		{
			float total = Entries.Sum(x => Math.Abs(x.Value));

			var angle = 0f;
			for (int i = 0; i < Entries.Count(); ++i)
			{
				var entry = Entries.ElementAt(i);
				// Sweep fractions are absolute values over the absolute total, scaled by
				// AnimationProgress. Example: values 1 and 3 at progress 1 span 0–0.25 and
				// 0.25–1.0.
				var end = angle + (Math.Abs(entry.Value) / total) * AnimationProgress;

				// The gap between sectors is always applied, even when there is only one entry.
				SKPath sectionPath = RadialHelpers.CreateSectorPath(angle, end, mainCircleRadius, out var horizontalAngle, out var verticalAngle, mainCircleRadius * HoleRadius, SectionMarginDefault);

				using (var sectionPaint = new SKPaint
				{
					Style = SKPaintStyle.Fill,
					Color = entry.Color.WithAlpha((byte)(255 * AnimationProgress)),
					IsAntialias = true
				})
				{
					canvas.DrawPath(sectionPath, sectionPaint);
				}

				angle = (float)end;
			}
		}

		private void DrawCenterText(SKCanvas canvas,float mainCircleRadius)
		{
			using (var paint = new SKPaint
			{
				IsAntialias = true,
				Color = CenterTextColor.WithAlpha((byte)(255 * AnimationProgress)),
				IsStroke = false,
				TextAlign = SKTextAlign.Center,
				Typeface = SKTypeface.FromFamilyName("Roboto", SKFontStyle.Normal)
			})
			{
				paint.TextSize = mainCircleRadius * CenterValueSizePerc;
				paint.FakeBoldText = true;
				// The value's baseline sits on the centre, and the caption sits 0.25r below it.
				canvas.DrawText(CenterValue, 0f, 0f, paint);

				paint.FakeBoldText = false;
				paint.TextSize = mainCircleRadius * CenterTextSizePerc;
				canvas.DrawText(CenterText, 0f, mainCircleRadius * 0.25f, paint);
			}
		}
	}
}

/*
 * Draws a donut chart centered in the canvas, with a text label in the middle. Segments run one
 * after another around the ring, each sized by its share of the absolute total. Both their arc
 * length and their opacity grow with AnimationProgress.
 */
using Microcharts;
using System;
using System.Linq;

using SkiaSharp;

namespace MelraTia.Core.Charts
{
	public class MpFixedDonutChart : Chart
	{
		public float MarginPerc { get; set; } = 0.95f;
		public float HoleRadius { get; set; } = 0.67f;
		public float SectionMarginDefault { get; set; } = 6f;
		public string CenterValue { get; set; } = "50 %";
		public float CenterValueSizePerc { get; set; } = 0.35f;
		public SKColor CenterTextColor { get; set; } = SKColor.Parse("#55667b");

		public override void DrawContent(SKCanvas canvas, int width, int height)
		{
			// With no entries nothing is drawn, not even the center text.
			if (Entries == null)
			{
				return;
			}

			var centerWidth = width / 2f;
			var centerHeight = height / 2f;

			var chartMinDimension = Math.Min(width, height);
			// The ring fits the smaller side. For 400 by 300 with MarginPerc 0.95, the outer
			// radius is 300 × 0.95 / 2 = 142.5, and the hole radius is 142.5 × 0.67 ≈ 95.5.
			var mainCircleRadius = chartMinDimension * MarginPerc / 2f;

			// Moves the origin to the middle, so the text and the sector paths are drawn around
			// (0, 0).
			canvas.Translate(centerWidth, centerHeight);

			DrawCenterText(canvas, mainCircleRadius);

			DrawCircles(canvas, mainCircleRadius);
		}

		private void DrawCircles(SKCanvas canvas, float mainCircleRadius)
		{
			float totalAbsoluteValue = 0;
			totalAbsoluteValue = Entries.Sum(x => Math.Abs(x.Value));

			float currentPos = 0;
			for (int i = 0; i < Entries.Count(); i++)
			{
				var segment = Entries.ElementAt(i);
				var color = segment.Color.WithAlpha((byte)(255 * AnimationProgress));

				// Values count by magnitude: 30, -10 and 60 give fractions 0.3, 0.1 and 0.6 at
				// full progress. Each segment starts where the previous one ended.
				var segmentAngleSize = Math.Abs(segment.Value) / totalAbsoluteValue * AnimationProgress;
				var angleStart = currentPos;
				var angleEnd = currentPos + segmentAngleSize;

				var path = RadialHelpers.CreateSectorPath(angleStart, angleEnd, mainCircleRadius, out var _,
														  out float __, mainCircleRadius * HoleRadius,
														  SectionMarginDefault, 3.185f,
														  3.2f);

				using (var paint = new SKPaint()
				{
					Style = SKPaintStyle.Fill,
					Color = color,
					IsAntialias = true
				})
				{
					canvas.DrawPath(path, paint);
				}
				currentPos = angleEnd;
			}
		}

		private void DrawCenterText(SKCanvas canvas, float mainCircleRadius)
		{
			using (var paint = new SKPaint()
			{
				IsAntialias = true,
				Color = CenterTextColor.WithAlpha((byte)(255 * AnimationProgress)),
				IsStroke = false,
				TextAlign = SKTextAlign.Center, //center origin
				Typeface = SKTypeface.FromFamilyName("Roboto", SKTypefaceStyle.Normal)
			})
			{
				paint.TextSize = mainCircleRadius * CenterValueSizePerc;
				paint.FakeBoldText = false;

				SKRect textBounds = new SKRect();
				paint.MeasureText(CenterValue, ref textBounds);

				// Using half the measured text height as the baseline roughly centers the text
				// vertically on the origin.
				canvas.DrawText(CenterValue, 0, (textBounds.Height) / 2, paint);
			}
		}
	}
}

/*
 * Draws an animated ring chart whose sectors are menu categories, each labelled outside the ring
 * with a category icon and its text, around a faded inner ring and a two-line centre caption.
 * DrawContent moves the origin to the view centre and derives one main radius. That radius is
 * passed to every drawing helper, which sizes everything as a fraction of it. AnimationProgress
 * grows the sector sweeps and fades the centre text and inner ring. Icons come from the injected
 * ICategoryIconService and are cached per category for the life of the chart instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using meltania.Proxies.MyProject;
using Microcharts;
using SkiaSharp;

namespace MelraTia.Core.Charts
{
	public class MpMenuChart : Chart
	{
		/// <summary>
		/// Assigning a value also picks its font size: strings longer than 8 characters get 0.23 of
		/// the radius, others 0.28. The initial "3 000" never passes through here, so the 0.3
		/// default applies until the first assignment.
		/// </summary>
		public string CenterValue
		{
			get => _centerValue;
			set
			{
				_centerValue = value;
				CenterValueSizePerc = CenterValue.Length > 8
					? 0.23f
					: 0.28f;
			}
		}

		public float MarginPerc { get; set; } = 0.67f;

		public float HoleRadius { get; set; } = 0.67f;

		public float SectionMarginDefault { get; set; } = 3f;

		public string CenterTitle { get; set; } = "Poupança Acumulada";

		public float CenterTitleSizePerc => 0.1f;

		public float CenterValueSizePerc { get; set; } = 0.3f;

		public SKColor CenterTextColor { get; set; } = SKColor.Parse("#55667b");

		public SKBitmap Icon { get; set; }

		public ICategoryIconService IconService { get; set; }


		/// <summary>
		/// With the default HoleRadius of 0.67 this gives 0.6499, so the inner ring sits just
		/// inside the sectors' hole.
		/// </summary>
		private float InnerCircleExternalPercent => HoleRadius * 0.97f;
		private float InnerCircleHolePercentage => 0.91f;
		private SKColor InnerCicleColor => SKColor.Parse("#eef3f6");
		private SKColor ArrowColor => SKColor.Parse("#22aa75");

		/// <summary>
		/// Stores the first bitmap the service returned for each category, so later frames reuse it
		/// instead of asking the service again.
		/// </summary>
		private readonly Dictionary<CategoryType, SKBitmap> _menuIconsCache = new Dictionary<CategoryType, SKBitmap>();

		private string _centerValue = "3 000";

		public MpMenuChart(ICategoryIconService iconService)
		{
			IconService = iconService;
		}

		public override void DrawContent(SKCanvas canvas, int width, int height)
		{
			if (Entries == null || !Entries.Any())
				return;

			var centerX = width / 2f;
			var centerY = height / 2f;
			// Example: a 400x300 view gives min 300 × 0.67 / 2 = 100.5.
			var mainCircleRadius = (Math.Min(width, height) * MarginPerc) / 2f;

			// Every later coordinate is relative to the view centre. The centre text and inner
			// ring are drawn first, so the sectors paint over them.
			canvas.Translate(centerX, centerY);

			DrawCenterText(canvas, centerX, centerY, mainCircleRadius);
			DrawInnerCircle(canvas, mainCircleRadius);
			DrawCircles(canvas, width, height, centerX, centerY, mainCircleRadius);
		}

		private void DrawArrow(SKCanvas canvas, float centerX, float centerY)
		{
			using (new SKAutoCanvasRestore(canvas))
			{
				canvas.Translate(centerX * 0.90f, centerY * 1.25f);
				canvas.Scale(9);

				SKPath path = new SKPath
				{
					FillType = SKPathFillType.EvenOdd
				};
				path.MoveTo(0, 2.25f);
				path.LineTo(5f, 2.25f);
				path.LineTo(5f, 1f);
				path.LineTo(7f, 2.5f);
				path.LineTo(5f, 4f);
				path.LineTo(5f, 2.75f);
				path.LineTo(0, 2.75f);
				path.LineTo(0, 2.25f);
				path.Close();

				using (var paint = new SKPaint
				{
					Style = SKPaintStyle.Fill,
					Color = ArrowColor,
					IsAntialias = true
				})
				{
					paint.Color = ArrowColor.WithAlpha((byte)(255 * AnimationProgress));
					canvas.DrawPath(path, paint);
				}
			}
		}

		private void DrawCircles(SKCanvas canvas, int width, int height, float centerX, float centerY, float mainCircleRadius)
		{
			// Sectors are sized by absolute value, so negative entries still take space in
			// proportion to their magnitude.
			float total = Entries.Sum(x => Math.Abs(x.Value));

			var angle = 0f;
			for (int i = 0; i < Entries.Count(); ++i)
			{
				// The cast requires every entry to be a ChartMenuItem, because its CategoryType
				// selects the icon.
				var entry = (ChartMenuItem)Entries.ElementAt(i);
				// Angles are fractions of the full turn, scaled by AnimationProgress. Example:
				// values 30 and 10 at full progress span 0–0.75 and 0.75–1.0; at progress 0.5 they
				// span 0–0.375 and 0.375–0.5.
				var end = angle + (Math.Abs(entry.Value) / total) * AnimationProgress;

				var margin = SectionMarginDefault;
				// A lone entry forms a full ring, so it gets no gap and its label uses the
				// vertical angle instead of the horizontal one.
				if (Entries.Count() == 1)
				{
					margin = 0;
				}

				SKPath sectionPath = RadialHelpers.CreateSectorPath(angle, end, mainCircleRadius, out var horizontalAngle, out var verticalAngle, mainCircleRadius * HoleRadius, margin);
				var labelRadialPos = horizontalAngle;
				if (Entries.Count() == 1)
				{
					labelRadialPos = verticalAngle;
				}

				using (var sectionPaint = new SKPaint
				{
					Style = SKPaintStyle.Fill,
					Color = entry.Color,
					IsAntialias = true
				})
				{
					canvas.DrawPath(sectionPath, sectionPaint);

					DrawMenuLabels(canvas, labelRadialPos, mainCircleRadius, entry, sectionPaint);
				}

				angle = (float)end;
			}
		}

		private void DrawInnerCircle(SKCanvas canvas, float mainCircleRadius)
		{
			var innerCircleExternalSize = mainCircleRadius * InnerCircleExternalPercent;
			SKPath innerCirclePath = new SKPath();
			innerCirclePath.AddCircle(0f, 0f, innerCircleExternalSize);
			// Even-odd fill leaves only the band between the two circles painted. Example: with
			// radius 100 the band runs from about 59.1 to 65.0.
			innerCirclePath.AddCircle(0f, 0f, innerCircleExternalSize * InnerCircleHolePercentage);
			innerCirclePath.FillType = SKPathFillType.EvenOdd;

			using (var paint = new SKPaint
			{
				Style = SKPaintStyle.Fill,
				IsAntialias = true
			})
			{
				paint.Color = InnerCicleColor.WithAlpha((byte)(255 * AnimationProgress));
				canvas.DrawPath(innerCirclePath, paint);
			}
		}

		private void DrawMenuLabels(SKCanvas canvas, float angle, float mainCirclRadius, ChartMenuItem entry, SKPaint sectionPaint, float textSize = 20)
		{
			// Label text uses the same size as the centre title, 0.1 of the radius.
			textSize = mainCirclRadius * CenterTitleSizePerc;
			var iconSize = mainCirclRadius * 0.255f;
			var upTextOffset = mainCirclRadius * -0.18f;
			var downTextOffset = mainCirclRadius * 0.24f;

			// Labels sit outside the ring, at 1.18 times the main radius along the sector's angle.
			var point = RadialHelpers.GetCirclePoint(mainCirclRadius * 1.18f, angle);

			using (var paint = new SKPaint
			{
				TextSize = textSize,
				IsAntialias = true,
				Color = CenterTextColor,
				IsStroke = false,
				TextAlign = SKTextAlign.Center,
				Typeface = SKTypeface.FromFamilyName("Roboto", SKFontStyle.Normal)
			})
			{
				// The icon
				var icon = GetMenuIcon(entry.CategoryType);

				var targetWidth = iconSize;
				var targetHeight = iconSize;

				// Fits the icon inside an iconSize square while keeping its aspect ratio. Example:
				// with radius 100 the square is 25.5, so a 100x50 icon is drawn 25.5 wide and
				// 12.75 tall.
				if (icon.Height > icon.Width)
					targetWidth *= (float) icon.Width / icon.Height;
				else
					targetHeight *= (float) icon.Height / icon.Width;

				var iconRect = SKRect.Create(point.X - targetWidth/2, point.Y - targetHeight / 2, targetWidth, targetHeight);
				var iconPaint = new SKPaint() { IsAntialias = true };

				canvas.DrawBitmap(icon, iconRect, iconPaint);

				// The text
				var textVerticalPos = downTextOffset;
				// Angles above π or below zero put the text above the icon at −0.18r. Any other
				// angle puts it below at +0.24r.
				if (angle > Math.PI || angle < 0)
				{
					textVerticalPos = upTextOffset;
				}

				canvas.DrawText(entry.Label, point.X, point.Y + textVerticalPos, paint);
			}
		}

		private SKBitmap GetMenuIcon(CategoryType categoryType)
		{
			if (_menuIconsCache.ContainsKey(categoryType))
			{
				return _menuIconsCache[categoryType];
			}

			var result = IconService.GetIconForCategory(categoryType);
			_menuIconsCache[categoryType] = result;

			return result;
		}

		private void DrawMenuArrow(SKCanvas canvas, float angle, float mainCirclRadius, SKPaint paint)
		{
			var arrowAway = RadialHelpers.GetCirclePoint(mainCirclRadius * 1.1f, angle);

			var path = new SKPath
			{
				FillType = SKPathFillType.EvenOdd
			};
			// A triangle in the unit square. It is rotated to the sector angle and then scaled to
			// 40 pixels.
			path.MoveTo(0, 1f);
			path.LineTo(0.5f, 0.25f);
			path.LineTo(1f, 1f);
			path.LineTo(0, 1f);
			path.Close();

			using (new SKAutoCanvasRestore(canvas))
			{
				canvas.Translate(-0.5f, -0.5f);
				canvas.RotateRadians(angle);
				canvas.Scale(40f);
				canvas.DrawPath(path, paint);
			}
		}

		private void DrawCenterText(SKCanvas canvas, float centerX, float centerY, float mainCircleRadius)
		{
			using (var paint = new SKPaint
			{
				IsAntialias = true,
				Color = CenterTextColor,
				IsStroke = false,
				TextAlign = SKTextAlign.Center,
				Typeface = SKTypeface.FromFamilyName("Roboto", SKFontStyle.Normal)
			})
			{
				paint.Color = CenterTextColor.WithAlpha((byte)(255 * AnimationProgress));
				paint.TextSize = mainCircleRadius * CenterTitleSizePerc;
				paint.FakeBoldText = false;
				// Title baseline sits 0.15r above centre and the value baseline 0.21r below, so
				// the two lines straddle the centre.
				canvas.DrawText(CenterTitle, 0, mainCircleRadius * -0.15f, paint);
				paint.TextSize = mainCircleRadius * CenterValueSizePerc;
				paint.FakeBoldText = false;

				SKRect textBounds = new SKRect();
				paint.MeasureText(CenterValue, ref textBounds);

				canvas.DrawText(CenterValue, 0, mainCircleRadius * 0.21f, paint);
			}
		}

		private void DrawCaption(SKCanvas canvas, int width, int height)
		{
			var total = Entries.Sum(x => Math.Abs(x.Value));
			var leftItems = new List<Entry>();
			var rightItems = new List<Entry>();
			var i = 0;
			var halfWidth = 0f;
			// Entries go to the left group until the running absolute sum reaches half the total.
			// Example: 10, 20, 30, 40 sums 10, 30, then 60, so left is 10, 20, 30 and right is 40.
			while (i < Entries.Count() && halfWidth < total / 2)
			{
				var entry = Entries.ElementAt(i);
				leftItems.Add(entry);
				halfWidth += Math.Abs(entry.Value);
				++i;
			}

			while (i < Entries.Count())
			{
				var entry = Entries.ElementAt(i);
				rightItems.Add(entry);
				++i;
			}

			// The right group is reversed, so its items run from the last entry backwards.
			rightItems.Reverse();

			DrawCaptionElements(canvas, width, height, leftItems, false);
			DrawCaptionElements(canvas, width, height, rightItems, true);
		}
	}
}

// Stands in for Microcharts (the SkiaSharp chart library, not served here): the Chart base with its
// entries, animation progress and captions, Entry, and the radial helpers the app's charts draw with.
using System;
using System.Collections.Generic;
using SkiaSharp;

namespace Microcharts
{
    public class Entry
    {
        public Entry(float value)
        {
            Value = value;
        }

        public float Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor Color { get; set; } = SKColors.Black;
        public SKColor TextColor { get; set; } = SKColors.Gray;
    }

    /// <summary>
    /// A chart drawn on a SkiaSharp canvas: Draw clears the background and lets the subclass draw
    /// its entries, scaled by AnimationProgress (0 to 1).
    /// </summary>
    public abstract class Chart
    {
        public IEnumerable<Entry> Entries { get; set; }
        public float AnimationProgress { get; set; } = 1;
        public bool IsAnimated { get; set; } = true;
        public float Margin { get; set; } = 20;
        public float LabelTextSize { get; set; } = 16;
        public SKColor BackgroundColor { get; set; } = SKColors.White;

        public void Draw(SKCanvas canvas, int width, int height)
        {
            canvas.Clear(BackgroundColor);
            DrawContent(canvas, width, height);
        }

        public abstract void DrawContent(SKCanvas canvas, int width, int height);

        /// <summary>
        /// The legend: one row per entry (a dot of its colour, its label and value label), down the
        /// left or the right side of the chart.
        /// </summary>
        protected void DrawCaptionElements(SKCanvas canvas, int width, int height, List<Entry> entries, bool isLeft)
        {
            var rowHeight = LabelTextSize * 1.5f;
            var y = (height - entries.Count * rowHeight) / 2 + LabelTextSize;
            foreach (var entry in entries)
            {
                var dotX = isLeft ? Margin : width - Margin;
                using (var dot = new SKPaint { Color = entry.Color.WithAlpha((byte)(255 * AnimationProgress)), IsAntialias = true })
                    canvas.DrawCircle(dotX, y - LabelTextSize / 3, LabelTextSize / 3, dot);
                var text = string.Join(" ", new[] { entry.Label, entry.ValueLabel }).Trim();
                using (var paint = new SKPaint { Color = entry.TextColor.WithAlpha((byte)(255 * AnimationProgress)), TextSize = LabelTextSize, IsAntialias = true, TextAlign = isLeft ? SKTextAlign.Left : SKTextAlign.Right })
                    canvas.DrawText(text, isLeft ? dotX + LabelTextSize : dotX - LabelTextSize, y, paint);
                y += rowHeight;
            }
        }
    }

    /// <summary>
    /// Geometry of ring charts. Positions on the ring are fractions of a turn (0 to 1) clockwise from
    /// twelve o'clock; angles handed back are in radians.
    /// </summary>
    public static class RadialHelpers
    {
        public static SKPoint GetCirclePoint(float r, float angle) => new SKPoint(r * (float)Math.Cos(angle), r * (float)Math.Sin(angle));

        /// <summary>
        /// The ring sector from start to end between innerRadius and outerRadius, less margin at each
        /// side and outerMargin at the rim, pushed explodeDistance out from the centre.
        /// horizontalAngle is the angle through the sector's middle, verticalAngle the angle where it
        /// starts.
        /// </summary>
        public static SKPath CreateSectorPath(float start, float end, float outerRadius, out float horizontalAngle, out float verticalAngle,
            float innerRadius = 0, float margin = 0, float explodeDistance = 0, float outerMargin = 0)
        {
            var startAngle = (float)(Math.PI * 2 * start - Math.PI / 2);
            var endAngle = (float)(Math.PI * 2 * end - Math.PI / 2);
            horizontalAngle = (startAngle + endAngle) / 2;
            verticalAngle = startAngle;
            var path = new SKPath();
            if (end <= start)
                return path;
            outerRadius -= outerMargin;
            var offset = GetCirclePoint(explodeDistance, horizontalAngle);
            var outerMarginAngle = outerRadius > 0 ? margin / outerRadius : 0;
            var innerMarginAngle = innerRadius > 0 ? margin / innerRadius : 0;
            var outerStart = startAngle + outerMarginAngle / 2;
            var outerEnd = Math.Max(outerStart, endAngle - outerMarginAngle / 2);
            var outerRect = new SKRect(-outerRadius, -outerRadius, outerRadius, outerRadius);
            path.ArcTo(outerRect, Degrees(outerStart), Degrees(outerEnd - outerStart), true);
            if (innerRadius > 0)
            {
                var innerStart = startAngle + innerMarginAngle / 2;
                var innerEnd = Math.Max(innerStart, endAngle - innerMarginAngle / 2);
                var innerRect = new SKRect(-innerRadius, -innerRadius, innerRadius, innerRadius);
                path.ArcTo(innerRect, Degrees(innerEnd), -Degrees(innerEnd - innerStart), false);
            }
            else
                path.LineTo(0, 0);
            path.Close();
            path.Offset(offset);
            return path;
        }

        static float Degrees(float radians) => (float)(radians * 180 / Math.PI);
    }
}

// Stand-in for the Microcharts package (not served here): chart entries and a line chart drawn with SkiaSharp.
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;

namespace Microcharts
{
    public enum LineMode
    {
        Spline
    }

    public enum PointMode
    {
        None
    }

    public enum Orientation
    {
        Horizontal
    }

    public class Entry
    {
        public Entry(float value)
        {
            this.Value = value;
        }

        public float Value { get; }

        public string Label { get; set; }

        public string ValueLabel { get; set; }

        public SKColor Color { get; set; }

        public SKColor TextColor { get; set; }
    }

    public abstract class Chart
    {
        public IEnumerable<Entry> Entries { get; set; }

        public abstract void Draw(SKCanvas canvas, int width, int height);
    }

    public class LineChart : Chart
    {
        public SKColor BackgroundColor { get; set; }

        public SKColor LabelColor { get; set; }

        public float LabelTextSize { get; set; }

        public float LineSize { get; set; }

        public float MinValue { get; set; }

        public float MaxValue { get; set; }

        /// <summary>
        /// Draw never reads LineMode, PointMode or the two Orientation properties, so the line is
        /// always a spline with no point markers and the labels are always horizontal. In
        /// Microcharts these properties choose the line shape, the markers and the label direction.
        /// </summary>
        public LineMode LineMode { get; set; }

        public PointMode PointMode { get; set; }

        public Orientation LabelOrientation { get; set; }

        public Orientation ValueLabelOrientation { get; set; }

        // Spline through the entries; value labels above the plot, labels below it.
        public override void Draw(SKCanvas canvas, int width, int height)
        {
            canvas.Clear(this.BackgroundColor);
            var entries = (this.Entries ?? Enumerable.Empty<Entry>()).ToList();
            if (entries.Count == 0)
            {
                return;
            }
            using (var path = new SKPath())
            using (var line = new SKPaint { IsStroke = true, IsAntialias = true, StrokeWidth = this.LineSize, Color = entries[0].Color })
            using (var text = new SKPaint { IsAntialias = true, TextSize = this.LabelTextSize, TextAlign = SKTextAlign.Center })
            {
                float margin = this.LabelTextSize + this.LineSize;
                float side = entries.Max(e => text.MeasureText(e.Label ?? "")) / 2 + this.LineSize;
                float plotHeight = height - 2 * margin;
                float step = entries.Count > 1 ? (width - 2 * side) / (entries.Count - 1) : 0;
                float range = this.MaxValue > this.MinValue ? this.MaxValue - this.MinValue : 1;
                var points = entries.Select((e, i) => new SKPoint(side + i * step, margin + (this.MaxValue - e.Value) / range * plotHeight)).ToList();
                path.MoveTo(points[0]);
                for (int i = 1; i < points.Count; i++)
                {
                    float midX = (points[i - 1].X + points[i].X) / 2;
                    path.CubicTo(midX, points[i - 1].Y, midX, points[i].Y, points[i].X, points[i].Y);
                }
                canvas.DrawPath(path, line);
                for (int i = 0; i < entries.Count; i++)
                {
                    text.Color = entries[i].TextColor;
                    canvas.DrawText(entries[i].ValueLabel ?? "", points[i].X, this.LabelTextSize, text);
                    text.Color = this.LabelColor;
                    canvas.DrawText(entries[i].Label ?? "", points[i].X, height - this.LineSize, text);
                }
            }
        }
    }
}

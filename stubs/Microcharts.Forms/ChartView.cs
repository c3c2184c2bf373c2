// Stand-in for the Microcharts.Forms package (not served here): a canvas view that draws its bound chart.
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Microcharts.Forms
{
    public class ChartView : SKCanvasView
    {
        public static readonly BindableProperty ChartProperty = BindableProperty.Create(
            nameof(Chart),
            typeof(Chart),
            typeof(ChartView),
            propertyChanged: (b, o, n) => ((ChartView)b).InvalidateSurface());

        public ChartView()
        {
            this.PaintSurface += (s, e) =>
            {
                e.Surface.Canvas.Clear();
                this.Chart?.Draw(e.Surface.Canvas, e.Info.Width, e.Info.Height);
            };
        }

        public Chart Chart
        {
            get => (Chart)this.GetValue(ChartProperty);
            set => this.SetValue(ChartProperty, value);
        }
    }
}

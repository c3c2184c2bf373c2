// Stand-in for the SkiaSharp.Views.Forms package (not served here): a view that paints on a SkiaSharp surface of its size.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            this.Surface = surface;
            this.Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>
        /// Paints at once on a throwaway in-memory surface of at least 1×1, where the package asks
        /// the platform view to redraw later.
        /// </summary>
        public void InvalidateSurface()
        {
            var info = new SKImageInfo(Math.Max(1, (int)this.Width), Math.Max(1, (int)this.Height));
            using (var surface = SKSurface.Create(info))
            {
                this.PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            this.InvalidateSurface();
        }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
        {
            return new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
        }
    }
}

/*
 * Subclass of the carousel plugin's CarouselViewControl that adds no behaviour of its own.
 */
using CarouselView.FormsPlugin.Abstractions;

namespace BelneTo.DEM.Components.Controls
{
    public class ACarouselViewControl : CarouselViewControl
    {
        public ACarouselViewControl() : base()
        {
        }
    }
}

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// ACarouselView
    /// </summary>
    public class ACarouselView : PanCardView.CarouselView
    {
        /// <summary>
        /// ACarouselView
        /// </summary>
        public ACarouselView () : base ()
        {
        }
    }
}

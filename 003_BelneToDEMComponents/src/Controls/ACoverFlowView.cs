namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// ACoverFlowView
    /// </summary>
    public class ACoverFlowView : PanCardView.CoverFlowView
    {
        /// <summary>
        /// ACoverFlowView
        /// </summary>
        public ACoverFlowView () : base ()
        {
        }
    }
}

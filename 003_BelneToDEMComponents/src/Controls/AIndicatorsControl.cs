namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// AIndicatorsControl
    /// </summary>
    public class AIndicatorsControl : PanCardView.Controls.IndicatorsControl
    {
        /// <summary>
        /// AIndicatorsControl
        /// </summary>
        public AIndicatorsControl () : base ()
        {
        }
    }
}

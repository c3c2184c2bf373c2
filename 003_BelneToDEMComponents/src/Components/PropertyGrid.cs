using Xamarin.Forms;

namespace BelneTo.DEM.Components.Components
{
    /// <summary>
    /// One row of ModelDisplay: the caption in column 0 and the value in column 1, of equal width.
    /// </summary>
    public class PropertyGrid : Grid
    {
        public PropertyGrid()
        {
            this.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            this.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        }
    }
}

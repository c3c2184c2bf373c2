/*
 * A subclass of Constants that sets ColorDark in its constructor, after the base initializers have
 * run.
 */
namespace BelneTo.DEM.Core
{
    public class MyConst : Constants
    {
        public MyConst()
        {
            this.ColorDark = "EdgeBlue";
        }
    }
}

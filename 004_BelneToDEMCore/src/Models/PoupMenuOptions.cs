/*
 * Menu option holder whose HasCancel flag defaults to false.
 */
namespace BelneTo.DEM.Core.Models
{
    public class PoupMenuOptions
    {
        public PoupMenuOptions()
        {
        }

        public bool HasCancel { get; set; }
    }
}

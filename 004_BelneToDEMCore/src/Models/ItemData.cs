/*
 * Plain holder of a name, description, Parametar text and untyped value.
 */
namespace BelneTo.DEM.Core.Models
{
    public class ItemData
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Parametar { get; set; }
        public object Value { get; set; }
    }
}

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    /// <summary>
    /// One feature of a product as the features badge shows it: the value in the badge and the
    /// description beside it.
    /// </summary>
    public class ProductFeatureItem
    {
        public string Value { get; set; }

        public string PropertyDescription { get; set; }
    }
}

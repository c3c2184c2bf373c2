namespace BelneTo.DEM.Foundation.Usecases.Prelogin
{
    /// <summary>
    /// One advertising banner of the pre-login screen: its title and image.
    /// </summary>
    public class Banner
    {
        public string Title { get; set; }

        public string ImageUrl { get; set; }
    }
}

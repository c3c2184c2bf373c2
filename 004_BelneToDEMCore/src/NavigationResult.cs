namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Outcome of a navigation: success, or the reason it failed.
    /// </summary>
    public class NavigationResult
    {
        public bool Success { get; set; }

        public string Error { get; set; }
    }
}

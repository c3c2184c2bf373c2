namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    /// Whether a view is available before login, after it, or in both.
    /// </summary>
    public enum ViewType
    {
        Both,
        Prelogin,
        Postlogin
    }
}

namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    /// Whether a view is available before login, after it, or in both (Hybrid, WithoutAuthentication
    /// and WithAuthentication name the same three); the other members tell where a usecase or widget
    /// is shown.
    /// </summary>
    public enum ViewType
    {
        Both,
        Prelogin,
        Postlogin,
        Hybrid = Both,
        WithoutAuthentication = Prelogin,
        WithAuthentication = Postlogin,
        Page,
        Detail,
        Menu,
        Home,
        SubMenuUsecases,
        Widget,
        MapView,
        AccountView,
        Default,
        List
    }
}

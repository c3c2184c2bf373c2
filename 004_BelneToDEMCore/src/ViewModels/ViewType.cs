namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    /// Whether a view is available before login, after it, or in both (Hybrid, WithoutAuthentication
    /// and WithAuthentication name the same three, as do the names the modules register their screens
    /// under); Widget to List are the kinds of widget.
    /// </summary>
    public enum ViewType
    {
        Both,
        Prelogin,
        Postlogin,
        Hybrid = Both,
        WithoutAuthentication = Prelogin,
        WithAuthentication = Postlogin,
        // The names the modules register their screens under: the prelogin menu, screens of both
        // menus, and screens after login.
        Menu = Prelogin,
        Home = Both,
        Page = Postlogin,
        Detail = Postlogin,
        SubMenuUsecases = Postlogin,
        Widget,
        MapView,
        AccountView,
        Default,
        List
    }
}

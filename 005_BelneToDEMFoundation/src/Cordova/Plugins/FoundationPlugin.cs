using BelneTo.DEM.Foundation.Usecases.UserProfile;

namespace BelneTo.DEM.Foundation.Cordova.Plugins
{
    /// <summary>
    /// What the foundation module hands to a page opened from a hosting web view: the user
    /// profile the profile page loads and shows.
    /// </summary>
    public class FoundationPlugin
    {
        public UserProfileViewModel UserProfile { get; set; }
    }
}

using BelneTo.Core.Common.Log.Events;
using BelneTo.DEM.Core.Common.AppNavigation;
using BelneTo.DEM.Core.Common.Audio;
using BelneTo.DEM.Core.Common.Resources;
using BelneTo.DEM.Core.Components;
using BelneTo.DEM.Core.DataBindings;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.UserProfiles;
using BelneTo.Foundation.ObjectReferences;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
    /// <summary>
    /// Page with information about user profile.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage : UsecaseContentPage
    {
    }
}

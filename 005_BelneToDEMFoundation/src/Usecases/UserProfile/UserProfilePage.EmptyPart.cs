using BelneTo.DEM.Components;
using BelneTo.DEM.Components.BaseSearchItemList;
using BelneTo.DEM.Components.Card;
using BelneTo.DEM.Components.Card.CardModel;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Enums;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.UserContext;
using BelneTo.DEM.Foundation.Components.SideMenu;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage : UsecaseContentPage
    {
    }
}

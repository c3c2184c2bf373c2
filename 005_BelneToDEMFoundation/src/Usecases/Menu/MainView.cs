using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.Menu
{
    /// <summary>
    /// The app's main page once started: the menu page as Master and the navigation page of the
    /// screens as Detail.
    /// </summary>
    public class MainView : MasterDetailPage
    {
    }
}

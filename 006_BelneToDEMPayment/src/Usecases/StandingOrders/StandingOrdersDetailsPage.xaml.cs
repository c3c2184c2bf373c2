using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.StandingOrders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    /// <summary>
    /// Standing orders detail page.
    /// </summary>
    public partial class
        StandingOrdersDetailsPage : UsecaseSubPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:BelneTo.DEM.Payment.Usecases.StandingOrders.StandingOrdersDetailsPage" /> class.
        /// </summary>
        public StandingOrdersDetailsPage()
        {
            // Loads the XAML, whose toolbar items and button bind their commands and the list's
            // items to Data on the binding context.
            InitializeComponent();
        }
    }
}

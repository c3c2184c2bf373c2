using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Components.Controls;
using Newtonsoft.Json;
using ObservableObject = BelneTo.DEM.Core.ObservableObject;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.WidgetManagement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WidgetManagementPage : UsecaseContentPage
    {

        /// <summary>
        /// Page for arranging dashboard widgets; the list itself is the DraggableListView named
        /// widgetList in the XAML.
        /// </summary>
        public WidgetManagementPage()
        {
            // Must run first, since it creates widgetList from the compiled XAML.
            InitializeComponent();
        }

    }
}

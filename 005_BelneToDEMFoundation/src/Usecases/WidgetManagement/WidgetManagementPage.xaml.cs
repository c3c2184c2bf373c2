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
        /// widgetList in the XAML, one row per widget with its order, its switch and a move up.
        /// </summary>
        public WidgetManagementPage()
        {
            // Must run first, since it creates widgetList from the compiled XAML.
            InitializeComponent();
        }

        /// <summary>
        /// Moves the widget one place up in the list, as dragging it above the one before does,
        /// and numbers the orders anew.
        /// </summary>
        private void OnMoveUp(object sender, System.EventArgs e)
        {
            var viewModel = this.BindingContext as WidgetManagementViewModel;
            int index = viewModel?.CollectionData.IndexOf(((BindableObject)sender).BindingContext as WidgetInfo) ?? -1;
            if (index > 0)
            {
                viewModel.CollectionData.Move(index, index - 1);
                viewModel.OrganizedWidgetOrder();
            }
        }

    }
}

using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.AccoountManagement
{
    /// <summary>
    /// The default account of each feature (scope), picked from the accounts offered for it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccoountManagementPage : UsecaseContentPage
    {
        public AccoountManagementPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hands the picked account, with the row of its feature, to the view model's command.
        /// </summary>
        private void OnAccountPicked(object sender, System.EventArgs e)
        {
            var picker = (Picker)sender;
            if (picker.SelectedItem == null)
            {
                return;
            }
            var args = new ExpanderItemTappedEventArgs { Args = new ItemTappedEventArgs(null, picker.SelectedItem), DataContext = picker.BindingContext };
            (this.BindingContext as AccoountManagementViewModel)?.TappedOnListItemCommand.Execute(args);
        }
    }
}

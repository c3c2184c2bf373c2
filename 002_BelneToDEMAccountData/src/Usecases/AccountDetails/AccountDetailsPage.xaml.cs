/*
 * Shows account details and, when the view model reports a change to Account, replaces the page's
 * toolbar items with the view model's ToolbarItemList.
 */
using System.ComponentModel;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountDetailsPage : UsecaseContentPage
    {
        public AccountDetailsPage()
        {
            InitializeComponent();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            // Only an Account change rebuilds the toolbar, and a null list leaves the current
            // items in place.
            if (e.PropertyName == nameof(AccountDetailsViewModel.Account) &&
                ViewModel is AccountDetailsViewModel viewModel &&
                viewModel.ToolbarItemList != null)
            {
                // Clearing first stops items piling up: two Account changes with a three-item list
                // still leave three items, not six.
                ToolbarItems.Clear();
                foreach (var toolbarItem in viewModel.ToolbarItemList)
                {
                    ToolbarItems.Add(toolbarItem);
                }
            }
        }
    }
}

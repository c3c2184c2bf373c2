/*
 * Fills the menuHolder layout with menu entries taken from a view model. SetViewModel attaches to
 * the view model's PropertyChanged event, makes it the binding context and does a first load.
 * While the view model is a MenuViewModel, the load reads one of two sources: a ready list of
 * MenuItem views, or display data that are turned into new MenuItem views. Later change
 * notifications for either property reload from that source. Each load empties the holder first.
 */
using System.Linq;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ExtensionMethods = BelneTo.DEM.Core.Extensions;

namespace BelneTo.DEM.Foundation.Usecases.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage, IUsecasePage
    {

        /// <summary>
        /// Null when the view model passed in is not a MenuViewModel; both loaders then leave the
        /// holder empty.
        /// </summary>
        protected MenuViewModel menuViewModel;

        public ViewModel ViewModel { get; protected set; }

        public Page Page => this;

        /// <summary>
        /// Empty virtual hook that subclasses can override.
        /// </summary>
        public virtual void OnViewModelStart()
        {
      
        }

        public virtual void SetViewModel(ViewModel viewModel)
        {
            if (viewModel != null)
            {
                this.ViewModel = viewModel;
                // Removing before adding keeps a single subscription when the same view model is
                // set again, so each change triggers one reload.
                this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

                this.BindingContext = viewModel;

                menuViewModel = viewModel as MenuViewModel;
                // The view model has built its menu already: the server's when it has one, else
                // the registered usecases.
                if (menuViewModel?.HasWebMenu == true)
                {
                    LoadMenuItems();
                }
                else
                {
                    LoadMenuItemsDisplayData();
                }
            }
        }

        public MenuPage()
        {
            InitializeComponent();
        }

        protected virtual void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof yields only the member name, so this compares plain strings and works even
            // while menuViewModel is null.
            if (e.PropertyName == nameof(menuViewModel.MenuItemsDisplayData))
            {
                LoadMenuItemsDisplayData();
            }
            else if (e.PropertyName == nameof(menuViewModel.MenuItemList))
            {
                LoadMenuItems();
            }
        }

        protected virtual void LoadMenuItems()
        {
            // Clearing before the null check means a reload replaces the old entries, and a
            // missing view model or an empty list leaves the menu blank.
            menuHolder.Children.Clear();

            if (menuViewModel == null)
            {
                return;
            }

            if (menuViewModel.MenuItemList != null && menuViewModel.MenuItemList.Any())
            {
                foreach (BelneTo.DEM.Components.Components.MenuItem item in menuViewModel.MenuItemList)
                {
                    menuHolder.Children.Add(item);
                }
            }
        }

        protected virtual void LoadMenuItemsDisplayData()
        {
            menuHolder.Children.Clear();

            if (menuViewModel == null)
            {
                return;
            }

            if (menuViewModel.MenuItemsDisplayData != null && menuViewModel.MenuItemsDisplayData.Any())
            {
                foreach (ViewModelInfo item in menuViewModel.MenuItemsDisplayData)
                {
                    // TargetVm gets the simple type name that GetTypeByName returns, not the full
                    // name.
                    var menuItem = new BelneTo.DEM.Components.Components.MenuItem()
                    {
                        Icon = item.DisplayData.Icon,
                        TitleResource = item.DisplayData.TitleResource,
                        TargetVm = item.GetTypeByName().Name
                    };

                    menuHolder.Children.Add(menuItem);
                }
            }
        }

        public bool IsStarted { get; set; }
    }
}

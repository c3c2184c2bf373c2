using BelneTo.DEM.Core.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Linq;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    /// Base class for the pages which are navigating to destination based on the List Selected Item.
    /// Ex. 'Settings' page in which user is chooding which page (or which viewmodel) to navigate. 
    /// </summary>
    public abstract class SubMenuPageViewModel : PageViewModel
    {
        /// <summary>
        /// MVVM binding to the Xaml View.
        /// </summary>
        protected ObservableCollection<ObservableGroupCollection<string, MenuItem>> subMenuItems;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public SubMenuPageViewModel() : base() { }

        /// <summary>
        /// The menu is built only after base initialization has finished, so GenerateMenuListAsync
        /// can rely on the initialized state.
        /// </summary>
        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            bool output = await base.InitializeAsync(navigationParameters);
            await GenerateAsync();
            return output;
        }

        /// <summary>
        /// Generates the menu items grouped by their group name.
        /// </summary>
        protected virtual async Task GenerateAsync()
        {
            List<MenuItem> menuItems = await GenerateMenuListAsync();
            // Items with the same GroupName end up in one group; groups appear in order of each
            // name's first occurrence, and null is a valid group key.
            var groupMenuItems = menuItems.
                GroupBy(x => x.GroupName).
                Select(x => new ObservableGroupCollection<string, MenuItem>(x)).ToList();

            // Replacing the whole collection raises a single property change instead of one
            // notification per item.
            SubMenuItems = new ObservableCollection<ObservableGroupCollection<string, MenuItem>>(groupMenuItems);
        }

        protected abstract Task<List<MenuItem>> GenerateMenuListAsync();

        public ObservableCollection<ObservableGroupCollection<string, MenuItem>> SubMenuItems
        {
            get
            {
                return subMenuItems;
            }
            set
            {
                SetProperty(ref subMenuItems, value);
            }
        }

        /// <summary>
        /// This command is implementing the 'on list item selected' (with MenuItem.NavigateTo property) event.
        /// </summary>
        public Command TappedOnListItemCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            // The command is created before base.InitiateCommands, unlike the other overrides,
            // which call base first.
            TappedOnListItemCommand = CreateAsyncCommand((arg) => TappedOnListItemAsync(arg as ItemTappedEventArgs));
            base.InitiateCommands();
        }

        /// <summary>
        /// The event which is called when user selects one list item 
        /// </summary>
        /// <param name="arg">contains the object</param> 
        protected virtual async Task<bool> TappedOnListItemAsync(ItemTappedEventArgs arg)
        {
            // Taps on items that are not MenuItem, or a null argument, return false and do not
            // navigate.
            if (( (arg != null) && (arg.Item is MenuItem mi) ))
            {
                await NavigateToAsync(mi);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Implementation for the navigation to another page
        /// </summary>
        protected virtual Task NavigateToAsync(MenuItem mi)
        {
            // A blank TypeName is replaced on the item itself, so later taps on it also use
            // "EmptyViewModel".
            if (string.IsNullOrWhiteSpace(mi.TypeName))
            {
                mi.TypeName = "EmptyViewModel";
            }

            return NavigationService.NavigateToAsync(mi.TypeName);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Usecases.Dashboard;
using BelneTo.Rest.DialogAPI.DataContracts.Models.UI;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using Xamarin.Forms;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Foundation.Usecases.Menu
{
    /// <summary>
    /// Menu overview ViewModel
    /// </summary>
    public class MenuViewModel : PageViewModel
    {
        /// <summary>
        /// The current state of the application, currently used to get <see cref="ApplicationType"/>.
        /// </summary>
        protected IApplicationState appState;

        /// <summary>
        /// The application type of the current mobile application.
        /// </summary>
        protected ApplicationType mobileApp;

        /// <summary>
        /// The popup menu items. Has public getter in <see cref="PopUpMenuItems"/>.
        /// </summary>
        protected List<MenuItem> popUpMenuItems;

        /// <summary>
        /// Open dialog param.
        /// </summary>
        protected string OpenDialogParam = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuViewModel"/> class.
        /// </summary>
        public MenuViewModel()
        {
            appState = App.ResolveService<IApplicationState>();
        }

        #region props

        /// <summary>
        /// Gets or sets current party name
        /// </summary>
        public string CurrentPartyName { get => GetValue<string>(); set => SetValue<string>(value); }

        /// <summary>
        /// Gets or sets current session <see cref="PartyRelationship"/>.
        /// </summary>
        public PartyRelationship CurrentPartyRelationship { get; set; }

        /// <summary>
        /// Gets or sets the party relationships.
        /// </summary>
        /// <value>
        /// The party relationships.
        /// </value>
        public List<PartyRelationship> PartyRelationships { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has party relationships.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has party relationships; otherwise, <c>false</c>.
        /// </value>
        public bool HasPartyRelationships { get => GetValue<bool>(); set => SetValue<bool>(value); }

        /// <summary>
        /// Gets or sets the menu items display data.
        /// </summary>
        /// <value>
        /// The menu items display data.
        /// </value>
        public List<ViewModelInfo> MenuItemsDisplayData { get; set; }

        /// <summary>
        /// Gets or sets the menu item list.
        /// </summary>
        /// <value>
        /// The menu item list.
        /// </value>
        public List<BelneTo.DEM.Components.Components.MenuItem> MenuItemList { get; set; }

        /// <summary>
        /// Gets or sets the user image source.
        /// </summary>
        public ImageSource UserImageSource { get => GetValue<ImageSource>(); set => SetValue<ImageSource>(value); }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has web menu.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has web menu; otherwise, <c>false</c>.
        /// </value>
        public bool HasWebMenu { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has inline menu.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has inline menu; otherwise, <c>false</c>.
        /// </value>
        public bool HasInlineMenu { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has native menu.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has native menu; otherwise, <c>false</c>.
        /// </value>
        public bool HasAppMenu { get; set; }

        /// <summary>
        /// Gets the collection of popup menu items.
        /// </summary>
        /// <value>
        /// The pop up menu items.
        /// </value>
        public virtual List<MenuItem> PopUpMenuItems
        {
            get
            {
                return popUpMenuItems;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Initializes the Menu asynchronous.
        /// </summary>
        /// <returns>A <see cref="Task" /> representing initialize the view model.</returns>
        /// <remarks>
        /// All data fetching must happen through this method.
        /// </remarks>
        protected virtual Task<bool> InitializeMenuAsync()
        {
            // The list is read from application state and may be absent; the null-conditional lets
            // a missing list fall through to the locally registered menus.
            var appTypes = appState.GetData<List<ApplicationType>>();
            // SingleOrDefault throws if two application types share the current name, so names
            // must be unique in the list.
            mobileApp = appTypes?.Where(t => t.Name == appState.ApplicationType).SingleOrDefault();
            // A server-defined menu wins only when the matching application type has at least one
            // item; an empty list counts as no web menu.
            this.HasWebMenu = mobileApp != null && mobileApp.MenuItems != null && mobileApp.MenuItems.Any();
            if (this.HasWebMenu)
            {
                FilterMenu(App.Session.UserIsLoggedIn);
                // Removing before adding keeps one subscription when the menu is rebuilt, for
                // example after a language change.
                App.Session.UserIsLoggedInChange -= this.Session_UserIsLoggedInChange;
                App.Session.UserIsLoggedInChange += this.Session_UserIsLoggedInChange;
            }
            else
            {
                // Locally registered menu entries are used only when no web menu exists; they do
                // not follow the login state because no handler is attached here.
                var menuItems = App.TypeProvider.Types.OfType<MenuItem>();
                this.HasAppMenu = menuItems.Any();
                if (this.HasAppMenu)
                {
                    var list = new List<ViewModelInfo>();
                    foreach (var item in menuItems.OrderBy(t => t.SortOrder))
                    {
                        // Entries whose page type has no registered view model are skipped, so the
                        // shown menu can be shorter than the registered entries.
                        var vmInfo = App.TypeProvider.GetRegisteredViewModels().Where(t => t.GetTypeByName() == item.GetPageType()).FirstOrDefault();
                        if (vmInfo != null)
                        {
                            // The display data is written onto the shared registered info, so
                            // later filtering by DisplayData also sees these entries.
                            vmInfo.DisplayData = new ViewModelDisplayData(item.SortOrder, item.TitleKey, item.GetAllIconFromImageUrl());
                            list.Add(vmInfo);
                        }
                    }

                    MenuItemsDisplayData = list;
                }
                else
                {
                    // With neither a web menu nor registered entries, the menu is built from the
                    // display data of the view models themselves.
                    this.HasInlineMenu = true;
                    FilterViewModelMenu(App.Session.UserIsLoggedIn);
                    App.Session.UserIsLoggedInChange -= this.Session_UserIsLoggedInChange;
                    App.Session.UserIsLoggedInChange += this.Session_UserIsLoggedInChange;
                }
            }

            // Runs for every menu kind so the image is set even before any login change.
            UserImageSource = App.GetActivatedUserImage();

            return Task.FromResult<bool>(true);
        }

        /// <summary>
        /// Initializes this instance asynchronous.
        /// </summary>
        /// <returns>A <see cref="Task" /> representing initialize the view model.</returns>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return this.InitializeMenuAsync();
        }

        /// <summary>
        /// Handles the UserIsLoggedInChange event of the Session control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The new logged in state.</param>
        protected virtual void Session_UserIsLoggedInChange(object sender, bool e)
        {
            // Both branches re-read the session flag instead of using the event argument.
            if (this.HasWebMenu)
            {
                FilterMenu(App.Session.UserIsLoggedIn);
            }
            else
            {
                FilterViewModelMenu(App.Session.UserIsLoggedIn);
            }

            if (App.Session.UserIsLoggedIn)
            {
                UserImageSource = App.GetActivatedUserImage();

                // The first relationship becomes the current party after each login; a null list
                // leaves the current relationship null.
                var partyRelationships = App.Session.GetData<List<PartyRelationship>>();

                this.CurrentPartyRelationship = partyRelationships?.FirstOrDefault();

                // Save async current party selection in session
                Task.Run(async () =>
                {
                    await App.Session.SetDataAsync<PartyRelationship>(CurrentPartyRelationship);
                });

                if (this.CurrentPartyRelationship != null)
                {
                    // The name falls back to the party number when the name is missing; a missing
                    // party leaves the previous name.
                    this.CurrentPartyName = CurrentPartyRelationship.ToParty?.Name ?? CurrentPartyRelationship.ToParty?.Number;
                }

                this.HasPartyRelationships = partyRelationships?.Any() ?? false;
            }
            else
            {
                // On logout only the flag is cleared; the current party and its name keep their
                // last values.
                this.HasPartyRelationships = false;
            }
        }

        /// <summary>
        /// Generates popup menu items and shows the popup
        /// </summary>
        public virtual void OpenDialog(object parametar)
        {
            OpenDialogParam = parametar?.ToString() ?? String.Empty;

            // The popup list is built once and reused, so relationships that change later in the
            // session are not reflected.
            if (this.popUpMenuItems == null)
            {
                popUpMenuItems = new List<MenuItem>();

                // This assumes the session holds a relationship list; a null list would throw
                // here.
                foreach (var item in App.Session.GetData<List<PartyRelationship>>())
                {
                    // Each entry captures its own relationship, so choosing it switches to that
                    // party.
                    popUpMenuItems.Add(new MenuItem() { Title = item.ToParty.Name ?? item.ToParty.Number, Action = async () => await this.ChangeSessionAsync(item) });
                }
            }
            App.Device.DisplayMenu(PopUpMenuItems);
        }

        /// <summary>
        /// Changes the party and updates current session.
        /// </summary>
        /// <param name="partyRelationship">The party relationship.</param>
        /// <returns>If current user changed successfully returns true, otherwise false.</returns>
        public virtual async Task<bool> ChangeSessionAsync(PartyRelationship partyRelationship)
        {
            // A null relationship returns false and leaves the session unchanged.
            if (partyRelationship == null)
            {
                return false;
            }

            // Session data is updated only after the server accepts the switch, so a refused
            // switch keeps the previous party.
            if (await App.Session.ChangeCurrentUserAsync(partyRelationship.ToParty.Number))
            {
                // Save async current party selection in session
                await App.Session.SetDataAsync(partyRelationship);

                CurrentPartyRelationship = partyRelationship;

                CurrentPartyName = CurrentPartyRelationship.ToParty.Name ?? CurrentPartyRelationship.ToParty.Number;

                // Navigating to the dashboard reloads it for the newly selected party.
                await App.Navigation.NavigateToAsync<DashboardViewModel>();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Filter menu items based on operation type
        /// </summary>
        /// <param name="isLoggedIn">Operation type</param>
        protected virtual void FilterMenu(bool isLoggedIn)
        {
            var list = new List<BelneTo.DEM.Components.Components.MenuItem>();
            // Logged-in users see "Postlogin" and "Both" items, while anonymous users see "Prelogin" and
            // "Both"; items with any other rule never appear.
            foreach (var item in mobileApp.MenuItems
                .Where(t => (isLoggedIn == true && (t.AuthorizationRule == "Postlogin" || t.AuthorizationRule == "Both")) || (isLoggedIn == false && (t.AuthorizationRule == "Prelogin" || t.AuthorizationRule == "Both")))
                .OrderBy(t => t.SortOrder))
            {
                // An unknown icon name leaves the default enum value.
                Enum.TryParse(item.ImageCss, out AllIcons icon);

                BelneTo.DEM.Components.Components.MenuItem entity = new BelneTo.DEM.Components.Components.MenuItem()
                {
                    Icon = icon,
                    TitleResource = item.HtmlId,
                    TargetVm = item.Url,
                };

                list.Add(entity);
            }

            // The list has no change notification of its own, so the property change is raised by
            // hand.
            MenuItemList = list;
            OnPropertyChanged(nameof(MenuItemList));
        }

        /// <summary>
        /// Filters the display data of registered vm for menu.
        /// </summary>
        /// <param name="isLoggedIn">Filtering metadata for menu.</param>
        protected virtual void FilterViewModelMenu(bool isLoggedIn)
        {
            // Display data is checked again below, but this list already contains only entries
            // that have it.
            var dd = App.TypeProvider.GetRegisteredViewModels()?.Where(vmi => vmi.DisplayData != null).OrderBy(t => t.DisplayData.Order).ToList();
            IEnumerable<ViewModelInfo> filtered = null;
            if (dd != null && dd.Any())
            {
                filtered = dd.Where(vmi => vmi.DisplayData != null && (vmi.ViewType == ViewType.Hybrid || vmi.ViewType == ViewType.WithoutAuthentication));
                // Logged-in users get Hybrid and WithAuthentication pages instead of Hybrid and
                // WithoutAuthentication, so Hybrid pages show in both states.
                if (isLoggedIn)
                {
                    filtered = dd.Where(vmi => vmi.DisplayData != null && (vmi.ViewType == ViewType.Hybrid || vmi.ViewType == ViewType.WithAuthentication));
                }
            }

            // With no registered display data, the previous menu is left in place.
            if (filtered != null)
            {
                MenuItemsDisplayData = filtered.ToList();
                OnPropertyChanged(nameof(MenuItemsDisplayData));
            }
        }

        /// <summary>
        /// Unhooks the view.
        /// </summary>
        protected override void UnhookView()
        {
            base.UnhookView();
            // Unsubscribing here stops the session from raising events on a view model whose view
            // is gone.
            App.Session.UserIsLoggedInChange -= this.Session_UserIsLoggedInChange;
        }
        #endregion

        #region Commands
        /// <summary>
        /// Gets the command that opens the party selection dialog.
        /// </summary>
        /// <value>
        /// The Open dialog command.
        /// </value>
        public Command OpenDialogCommand { get; protected set; }
        /// <summary>
        /// Gets the command that log out a user.
        /// </summary>
        /// <value>
        /// The LogOutCommand.
        /// </value>
        public Command LogOutCommand { get; protected set; }
        #endregion

        #region CommandHandlers
        /// <summary>
        /// Initiates the commands for the view model.
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            this.LogOutCommand = this.CreateDelegateCommand(this.LogOut);
            this.OpenDialogCommand = this.CreateCommand(this.OpenDialog);
        }

        /// <summary>
        /// Raised when changing the language culture
        /// </summary>
        protected override void OnLanguageChanged(LanguageChangedEventArgs e)
        {
            base.OnLanguageChanged(e);
            // Rebuilds the menu so titles reflect the new culture; the returned task is not
            // awaited because it completes synchronously.
            this.InitializeMenuAsync();
        }

        /// <summary>
        /// Logs out the user.
        /// </summary>
        protected async virtual Task LogOut()
        {
            try
            {
                App.Exit(Global.EXIT_CODE_USER_LOGOUT);
            }
            catch (Exception ex)
            {
                await Device.HandleExceptionAsync(ex);
            }
        }

        #endregion
    }
}

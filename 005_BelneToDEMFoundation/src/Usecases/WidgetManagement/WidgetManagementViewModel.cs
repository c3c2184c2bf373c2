/*
 * Backs a page where the user reorders widgets by drag and drop and turns them on or off.
 * StartAsync merges the registered default widgets with the user's saved widget settings, sorts
 * them by Order and exposes them as CollectionData. When the page disappears, list positions
 * become Order values, the whole list is written back under the same user-settings key, and a
 * refresh message is broadcast. StartAsync must run before OnViewDisappearing, which reads
 * CollectionData and HasCollectionData.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.WidgetManagement
{
    public class WidgetManagementViewModel : PageViewModel
    {
        protected readonly IUserSettings userSettings;

        protected override string PageTitleKey => "foundation_widgetmanagement";

        public WidgetManagementViewModel(IUserSettingsProvider userSettingsProvider)
            : base()
        {
            // Settings are scoped to this application and the current session's user, so
            // App.Session must be set before this page model is built.
            userSettings = userSettingsProvider.Get(App.ApplicationId, App.Session.UserId);

            PageSubtitle = "Drag'n'Drop";
        }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }

        public RangedObservableCollection<WidgetInfo> CollectionData
        {
            get { return GetValue<RangedObservableCollection<WidgetInfo>>(); }
            set { SetValue(value); }
        }

        public bool HasCollectionData
        {
            get { return GetValue<bool>(); }
            set { SetValue(value); }
        }

        public override async Task<bool> StartAsync()
        {
            // In the order the dashboard shows them, which the list's positions then save.
            this.CollectionData = new RangedObservableCollection<WidgetInfo>(GetWidgetCatalog().OrderBy(w => w.Order));
            // True only when at least one widget is listed; OnViewDisappearing saves and
            // broadcasts nothing otherwise.
            this.HasCollectionData = this.CollectionData != null && this.CollectionData.Any();

            return await Task.FromResult(HasCollectionData);
        }

        public virtual IEnumerable<WidgetInfo> GetWidgetCatalog()
        {
            IEnumerable<WidgetInfo> svaDefaultKomponente = App.TypeProvider.GetRegisteredWidgetModels();

            IEnumerable<IWidgetInfo> korisnickeKomponente = userSettings.Get(Global.USER_SETTINGS_KEY_WIDGET_MANAGEMENT);
            // Saved entries override defaults matched by TypeName. Saved entries with no
            // registered widget of that TypeName are skipped, and registered widgets with no saved
            // entry keep their default Order and IsEnabled.
            if (korisnickeKomponente != null && korisnickeKomponente.Any())
            {
                foreach (IWidgetInfo komponenta in korisnickeKomponente)
                {
                    var komponentaDefault = svaDefaultKomponente.Where(w => w.TypeName == komponenta.TypeName).FirstOrDefault();
                    if (komponentaDefault == null)
                    {
                        continue;
                    }
                    // samo DIREKTAN update !!!
                    if (komponentaDefault.Order != komponenta.Order)
                        komponentaDefault.Order = komponenta.Order;
                    // A saved value can only turn an enabled default off: a widget disabled by
                    // default stays disabled even if the saved entry says enabled.
                    if (komponentaDefault.IsEnabled != komponenta.IsEnabled)
                    {
                        if (!komponentaDefault.IsEnabled)  // Ignorise se Enable posto smo iskljucili svakako je Disable !!!
                            continue;
                        else
                            komponentaDefault.IsEnabled = komponenta.IsEnabled;
                    }
                }
            }

            return svaDefaultKomponente;
        }

        public void OrganizedWidgetOrder()
        {
            foreach (WidgetInfo item in CollectionData)
            {
                var index = CollectionData.IndexOf(item);
                // Steps of ten from zero, so the third item in the list gets Order 20.
                item.Order = (index) * 10;
            }
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Renumbering before saving makes the stored Order match the positions left by
            // dragging.
            OrganizedWidgetOrder();
            if (HasCollectionData)
            {
                userSettings.AddOrUpdate(Global.USER_SETTINGS_KEY_WIDGET_MANAGEMENT, CollectionData.OfType<IWidgetInfo>().AsEnumerable());
                // Sent with an empty string as sender and true as payload, for subscribers that
                // reload the widgets from the saved settings.
                MessagingCenter.Send<string, bool>(string.Empty, Global.MESSAGE_EVENT_WIDGET_MANAGEMENT_REFRESH, true);
            }
        }

    }
}

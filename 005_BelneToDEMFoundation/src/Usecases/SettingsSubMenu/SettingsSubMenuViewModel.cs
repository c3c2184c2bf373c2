/*
 * Builds the settings submenu as ten entries and handles taps on them. Six entries are tied to
 * other use-case view model types, and four act in place: two pick a language and two pick a
 * theme. GenerateMenuListAsync supplies the list. NavigateToAsync routes a tapped entry either to
 * the base navigation or, when TypeName is blank, by the prefix of Parametar to
 * ChangeLanguageAsync or ChooseThemeAsync. Each of those parses the value after ';', applies it,
 * then returns to the homepage.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Usecases.AccoountManagement;
using BelneTo.DEM.Foundation.Usecases.MobileDeviceManagement;
using BelneTo.DEM.Foundation.Usecases.NotificationManagement;
using BelneTo.DEM.Foundation.Usecases.PinChangeManagement;
using BelneTo.DEM.Foundation.Usecases.WidgetManagement;
using BelneTo.DEM.Foundation.Usecases.LoginToWebWithQR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Foundation.Usecases.SettingsSubMenu
{
    /// <summary>
    /// The base class is expected to call GenerateMenuListAsync to fill the menu and
    /// NavigateToAsync when an entry is chosen; this class overrides both plus the title key.
    /// </summary>
    public class SettingsSubMenuViewModel : SubMenuPageViewModel
    {
        /// <summary>
        /// Cached theme manager, filled lazily on the first theme choice rather than in the
        /// constructor; it stays null until ChooseThemeAsync resolves it.
        /// </summary>
        protected IThemeManager themeManager;

        // Override
        protected override string PageTitleKey => "settings";

        /// <summary>
        /// The subtitle is set as a key-like string, while the title comes from the PageTitleKey
        /// override above.
        /// </summary>
        public SettingsSubMenuViewModel() : base()
        {
            // Page subtitle
            PageSubtitle = "foundation_settings_submenu";
        }

        // Define submenu items
        protected override Task<List<MenuItem>> GenerateMenuListAsync()
        {
            // Entries fall into three groups by GroupName: six under the translated
            // "core_settings", two under "foundation_choose_language" and two under
            // "foundation_choose_theme". The theme entries set no ImageUrl. The language and theme
            // entries are built without a view model type and carry a "Action;value" Parametar
            // instead.
            List<MenuItem> menuItems = new List<MenuItem>
                                       {
                                           // Widget
                                           new MenuItem(typeof(WidgetManagementViewModel))
                                           {
                                               // GroupName is a translated string, so grouping
                                               // depends on every entry resolving the same key to
                                               // the same text; the first entry passes raw keys for
                                               // TitleKey and TooltipKey while later ones pass
                                               // already translated text.
                                               GroupName = App.Translation["core_settings"],
                                               Name = "WidgetManagement",
                                               TitleKey = "foundation_widgetmanagement",
                                               TooltipKey = "foundation_widgetmanagement_tooltip",
                                               ImageUrl = App.Resources.TryGetValue("WidgetManagement", "_DEM_icon_widget_management.png")
                                           },
                                           
                                           // Notification
                                           new MenuItem(typeof(NotificationManagementViewModel))
                                           {
                                               GroupName = App.Translation["core_settings"],
                                               Name = "NotificationManagement",
                                               TitleKey = App.Translation["foundation_notifications"],
                                               TooltipKey = App.Translation["foundation_manage_notifications"],
                                               ImageUrl = App.Resources.TryGetValue("NotificationSettings", "_DEM_icon_notification_settings.png")
                                           },
                                           
                                           // Set Default Account
                                           new MenuItem(typeof(AccoountManagementViewModel))
                                           {
                                               GroupName = App.Translation["core_settings"],
                                               Name = "AccoountManagement",
                                               TitleKey = App.Translation["foundation_default_account_management"],
                                               TooltipKey = App.Translation["foundation_set_default_account"],
                                               ImageUrl = App.Resources.TryGetValue("AccountSelection", "_DEM_icon_favorite_account_selection.png")
                                           },
                                           
                                           // Device management
                                           new MenuItem(typeof(MobileDeviceManagementViewModel))
                                           {
                                               GroupName = App.Translation["core_settings"],
                                               Name = "MobileDeviceManagement",
                                               TitleKey = App.Translation["foundation_mobile_device_management"],
                                               TooltipKey = App.Translation["foundation_mobile_description"],
                                               ImageUrl = App.Resources.TryGetValue("DeviceManagement", "_DEM_icon_device_management.png")
                                           },

                                           // Pin change
                                           new MenuItem(typeof(PinChangeManagementViewModel))
                                           {
                                               GroupName = App.Translation["core_settings"],
                                               Name = "PinChangeManagement",
                                               TitleKey = App.Translation["foundation_pin_change"],
                                               TooltipKey = App.Translation["foundation_pin_change"],
                                               ImageUrl = App.Resources.TryGetValue("ChangePin", "_DEM_icon_change_pin.png")
                                           },

                                           // Qr login
                                           new MenuItem(typeof(LoginToWebWithQRViewModel))
                                           {
                                               GroupName = App.Translation["core_settings"],
                                               Name = "QRLogin",
                                               TitleKey = App.Translation["foundation_login_qr"],
                                               TooltipKey = App.Translation["foundation_login_qr"],
                                               ImageUrl = App.Resources.TryGetValue("QRLogin", "_DEM_qr_login.png")
                                           },

                                           // Choose language
                                           new MenuItem
                                           {
                                               GroupName = App.Translation["foundation_choose_language"],
                                               Name = "SrpskiLang",
                                               TitleKey = "Srpski",
                                               TooltipKey = "Serbian",
                                               Parametar = "ChooseLanguage;sr-Latn-RS",
                                               ImageUrl = App.Resources.TryGetValue("Serbian", "_DEM_serbian.png")
                                           },
                                           new MenuItem
                                           {
                                               GroupName = App.Translation["foundation_choose_language"],
                                               Name = "EnglishLang",
                                               TitleKey = "English",
                                               TooltipKey = "Engleski",
                                               Parametar = "ChooseLanguage;en-US",
                                               ImageUrl = App.Resources.TryGetValue("English", "_DEM_english.png")
                                           },

                                           // Choose Theme
                                           new MenuItem
                                           {
                                               GroupName = App.Translation["foundation_choose_theme"],
                                               Name = "LightTheme",
                                               TitleKey = "foundation_theme_light",
                                               TooltipKey = "foundation_theme_light_tooltip",
                                               Parametar = "ChooseTheme;light"
                                           },
                                           new MenuItem
                                           {
                                               GroupName = App.Translation["foundation_choose_theme"],
                                               Name = "DarkTheme",
                                               TitleKey = "foundation_theme_dark",
                                               TooltipKey = "foundation_theme_dark_tooltip",
                                               Parametar = "ChooseTheme;dark"
                                           },

                                       };

            // The list is built synchronously, so it is wrapped in a completed task to satisfy the
            // async override without any awaiting.
            return Task.FromResult(menuItems);
        }

        // Change language
        protected virtual async Task ChangeLanguageAsync(MenuItem mi)
        {
            // A blank or null Parametar makes this a no-op, so no language change and no
            // navigation happen.
            if (!string.IsNullOrWhiteSpace(mi.Parametar))
            {
                // Example: "ChooseLanguage;sr-Latn-RS" splits into ["ChooseLanguage",
                // "sr-Latn-RS"], and index 1 is the culture passed on.
                var lang = mi.Parametar.Split(';');
                // Anything other than exactly two parts, such as a value with no ';' or with an
                // extra one, is ignored silently.
                if (lang.Length == 2)
                {
                    // Awaited before navigating, so the homepage is reached only after the
                    // language switch has finished.
                    await App.Translation.SetLanguageAsync(lang[1]);
                    // Leaving for the homepage happens only on a successful parse, so a malformed
                    // value leaves the user on this submenu.
                    await GoToHomepageAsync();
                }

            }
        }

        // Change theme async
        protected virtual async Task ChooseThemeAsync(MenuItem mi)
        {
            // Resolved once and kept in the field; if resolution gives null, the check below skips
            // the change and the next call tries to resolve again.
            if(themeManager == null)
            {
                // Get theme manager
                themeManager = App.ResolveService<IThemeManager>();
            }

            // Both a resolved manager and a non-blank Parametar are required before parsing.
            if (themeManager != null && !string.IsNullOrWhiteSpace(mi.Parametar))
            {
                // Example: "ChooseTheme;dark" splits into ["ChooseTheme", "dark"], so "dark" is
                // handed to the theme manager.
                var theme = mi.Parametar.Split(';');
                // Same two-part rule as the language path: other shapes are dropped without
                // feedback.
                if (theme.Length == 2)
                {
                    // UpdateTheme is called synchronously; only the navigation that follows is
                    // awaited.
                    themeManager.UpdateTheme(theme[1]);
                    await GoToHomepageAsync();
                }

            }
        }

        // NavigateToAsync
        protected override async Task NavigateToAsync(MenuItem mi)
        {
            // Check and call callback action if exists
            if (string.IsNullOrWhiteSpace(mi.TypeName))
            {
                // Dispatch is by prefix, so any Parametar starting with "ChooseLanguage" goes to
                // the language path even if its text after the ';' is not a valid culture. A
                // blank-TypeName entry matching neither prefix is ignored.
                if (mi.Parametar.StartsWith("ChooseLanguage"))
                {
                    await ChangeLanguageAsync(mi);
                }
                else if (mi.Parametar.StartsWith("ChooseTheme"))
                {
                    // Reached for the light and dark entries, whose Parametar begins with
                    // "ChooseTheme".
                    await ChooseThemeAsync(mi);
                }
            }
            else
            {
                // Call basic implementation if it is not in this menu
                await base.NavigateToAsync(mi);
            }
        }
    }
}

/*
 * Shows a row of language buttons and highlights the active one. The constructor starts `Start` in
 * the background, which takes the language list from the app cache, the factory config or the
 * dialog API, then calls `BuildView`. `BuildView` adds one button and one underline per language
 * on the main thread and records them in two lists keyed by culture. The click handler walks those
 * lists so that only the pressed language stays bright and underlined.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Components
{
    /// <summary>
    /// A language selector for changing the default language
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LangSelectorComponent : PartialView
    {
        protected Color activeLangColor;

        /// <summary>
        /// Button and underline references are kept in parallel, with the culture as `ControlId`,
        /// so the click handler can restyle every entry without walking the visual tree.
        /// </summary>
        protected List<ControlRef<Button>> innerButtonControls = new List<ControlRef<Button>>();
        protected List<ControlRef<BoxView>> innerBoxControls = new List<ControlRef<BoxView>>();

        /// <summary>
        /// Constructor
        /// </summary>
        public LangSelectorComponent()
        {
            this.InitializeComponent();
            // Red is the fallback for when the `EdgePurple` resource is missing.
            activeLangColor = Color.Red;
            object outValue;
            if (App.Resources.TryGetValue("EdgePurple", out outValue))
            {
                activeLangColor = (Color)outValue;
            }

            // `Start` is not awaited. The constructor returns at once, and the buttons appear
            // later, when `BuildView` runs on the main thread.
            Task.Run(async () => await Start());

        }
        public List<Language> CollectionData { get; set; }

        /// <summary>
        /// Loads data from the server
        /// </summary>
        /// <returns>True in case of success, otherwise false</returns>
        protected virtual async Task<bool> Start()
        {
            // The cache is checked first. A hit that fails the typed read leaves `CollectionData`
            // null, so the list is then loaded as if nothing were cached.
            string cacheKey = Global.CACHE_KEY_APP_LANGUAGES;
            if (App.Cache.ContainsKey(cacheKey))
            {
                List<Language> langs;
                if (App.Cache.TryGetValue<List<Language>>(cacheKey, out langs))
                {
                    CollectionData = langs;
                }
            }

            if (CollectionData == null)
            {
                // Config entries map key to `Name` and value to `Culture`, so no server call is
                // made in this branch.
                if (App.Config.FactoryConfig_Use_SupportedLanguages_From_Config)
                {
                    CollectionData = new List<Language>();
                    foreach (var lang in App.Config.FactoryConfig_SupportedLanguages)
                    {
                        CollectionData.Add(new Language() { Name = lang.Key, Culture = lang.Value });
                    }
                }
                else
                {
                    var result = await App.ResolveService<IApiClient>().GetAsync<List<Language>, LanguagesGetListUriParams>(new RequestData<LanguagesGetListUriParams>("v1/dialog/localizations/languages", new LanguagesGetListUriParams()));
                    CollectionData = result.Data;
                }
                // A null list is not cached, so the next `Start` tries the config or API again.
                if (CollectionData != null)
                {
                    // The list is cached for 30 days. Later instances within that span skip both
                    // the config and the API.
                    App.Cache.AddOrUpdate(cacheKey, this.CollectionData, TimeSpan.FromDays(30), false);
                }
            }

            BuildView();

            return true;
        }

        #region Methods
        protected virtual void BuildView()
        {
            // `Start` runs on a thread-pool thread, and view children may only be changed on the
            // UI thread, so all building is marshalled there.
            Device.BeginInvokeOnMainThread(() =>
            {
                var activeLang = App.Translation.GetActiveLanguage();
                // If no list was loaded, no buttons are added and the container stays empty.
                if (CollectionData == null)
                    return;
                foreach (var item in CollectionData)
                {
                    var stackForButton = new StackLayout()
                    {
                        Orientation = StackOrientation.Vertical,
                        Padding = new Thickness(20, 0, 0, 10),
                        Spacing = 0
                    };
                    var button = new Button
                    {
                        Text = item.Name,
                        CommandParameter = item.Culture,
                        FontAttributes = FontAttributes.Bold,
                        TextColor = App.Resources.TryGetValue("WhiteColor", Color.White),
                        BackgroundColor = Color.Transparent,
                        BorderColor = Color.Transparent,
                        WidthRequest = 35,
                        BorderWidth = 0,
                        VerticalOptions = LayoutOptions.Start,
                        HeightRequest = 35,
                        MinimumWidthRequest = 35,
                        Margin = 0
                    };
                    // Every language other than the active one is dimmed. For example, with
                    // English, German and French and `en` active, the German and French buttons
                    // get 0.45 opacity and English keeps the default.
                    if (activeLang != item.Culture)
                        button.Opacity = 0.45;

                    // The binding source is the `BindingContext` at build time. A click invokes
                    // `SetLanguageCommand` on it, with the button's culture as the parameter.
                    // Changing the language is left to that command.
                    button.SetBinding(Button.CommandProperty, new Binding() { Path = "SetLanguageCommand", Source = BindingContext });
                    // This handler only updates the look; the language change itself goes through
                    // the bound command.
                    button.Clicked += OnLangButtonClicked;

                    // The underline is 4 units narrower than the button. Its negative top margin
                    // pulls it up under the text. It is coloured only for the active language.
                    var boxView = new BoxView
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.End,
                        WidthRequest = button.WidthRequest - 4,
                        BackgroundColor = Color.White,
                        Color = activeLang != item.Culture ? Color.Transparent : App.Resources.TryGetValue("LightBlue", Color.Blue),
                        HeightRequest = 2,
                        MinimumWidthRequest = button.MinimumWidthRequest - 4,
                        Margin = new Thickness(0, -3, 0, 0)
                    };


                    stackForButton.Children.Add(button);
                    stackForButton.Children.Add(boxView);
                    innerButtonControls.Add(new ControlRef<Button>() { Name = item.Name, ControlId = item.Culture, Control = button });
                    innerBoxControls.Add(new ControlRef<BoxView>() { Name = item.Name, ControlId = item.Culture, Control = boxView });

                    langButtonContainer.Children.Add(stackForButton);
                }
            });
        }

        /// <summary>
        /// Restyles all tracked controls so that only the clicked culture shows as active.
        /// </summary>
        protected virtual void OnLangButtonClicked(object sender, EventArgs e)
        {
            // Every button is dimmed first, so the previously active one is reset before the
            // sender is brightened.
            foreach (var button in innerButtonControls) button.Control.Opacity = 0.45;
            string culture = string.Empty;
            // If the sender is not a `Button`, `culture` stays empty. All underlines then become
            // transparent while the buttons stay dimmed.
            if (sender is Button)
            {
                var but = (Button)sender;
                but.Opacity = 1;
                culture = but.CommandParameter.ToString();
            }

            // Each underline is matched to the clicked button by comparing its culture id with the
            // sender's `CommandParameter`.
            foreach (var box in innerBoxControls)
            {
                if (box.ControlId != culture)
                    box.Control.Color = Color.Transparent;
                else
                    box.Control.Color = App.Resources.TryGetValue("LightBlue", Color.Blue);
            }
        }
        #endregion
    }

    /// <summary>
    /// Language
    /// </summary>
    public class Language
    {
        public int LanguageId { get; set; }
        public string Culture { get; set; }
        public string Name { get; set; }
    }
}

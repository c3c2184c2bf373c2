/*
 * ListView whose display profiles are resolved once per name and cached in a static dictionary
 * shared by every instance. The static constructor reads the registered IListViewSettings. Setting
 * Profile uses the cached profile if there is one. Otherwise it takes the first settings entry
 * with that name or a DefaultListViewProfile, caches it and applies it. Refreshing calls the
 * IRefreshable view model's RefreshAsync and then ends the refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// ListView whose display settings come from named profiles of the application configuration.
    /// Pull to refresh is enabled for refreshable view models.
    /// </summary>
    public class AListView : ListView
    {

        #region - Private Members -
        /// <summary>
        /// Cache from profile name to resolved profile, filled lazily, so each name is looked up in
        /// the settings at most once per process.
        /// </summary>
        private static readonly Dictionary<string, IListViewProfile> listViewDisplaySettings;
        /// <summary>
        /// May be null if no services are registered; the lookup uses null-conditional operators,
        /// so that case falls through to the default profile.
        /// </summary>
        private static IEnumerable<IListViewSettings> settings;
        private static readonly string DEFAULT_PROFILE  = "Standard";
        #endregion

        #region - Public Properties -
        public new ListViewCachingStrategy CachingStrategy
        {
            get
            {
                return base.CachingStrategy;
            }

            // Writes through reflection to the CachingStrategy property of ListView,
            // because this property hides ListView.CachingStrategy.
            set
            {
                typeof(ListView)
                    .GetProperty("CachingStrategy")
                    .SetValue(this, value);
            }
        }

        /// <summary>
        /// The default value is "Standard". A change callback runs only when the value actually
        /// changes, so a fresh control never runs ProfilePropertyChanged for "Standard" unless
        /// Profile was first set to something else.
        /// </summary>
        public static readonly BindableProperty ProfileProperty = BindableProperty.Create(nameof(ProfileProperty),
                                                                                                   typeof(string),
                                                                                                   typeof(AListView),
                                                                                                   DEFAULT_PROFILE,
                                                                                                   BindingMode.OneWay,
                                                                                                   propertyChanged: ProfilePropertyChanged
                                                                                                );

        private static void ProfilePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is AListView list)
            {
                // A null Profile is treated as "Standard".
                var profile = newValue?.ToString() ?? DEFAULT_PROFILE;

                // For "Standard" the layout defaults are reset first, so the named profile applied
                // below can still override any of them.
                if (profile == DEFAULT_PROFILE)
                {
                    list.VerticalOptions = LayoutOptions.FillAndExpand;
                    list.HorizontalOptions = LayoutOptions.FillAndExpand;
                    list.HasUnevenRows = true;
                    list.HeightRequest = double.MaxValue;
                    list.SelectionMode = ListViewSelectionMode.None;
                    list.CachingStrategy = ListViewCachingStrategy.RecycleElement;
                }

                if (listViewDisplaySettings.ContainsKey(profile))
                {
                    listViewDisplaySettings[profile].Applay(list);
                }
                else
                {
                    // The name match is exact and case-sensitive. If nothing matches, for example
                    // Profile = "Compact" with no "Compact" entry, a DefaultListViewProfile is
                    // cached under "Compact" and applied, and later lists with "Compact" reuse it
                    // from the cache.
                    var profileSettings = settings?.Where(t => t.Name == profile)?.FirstOrDefault()?.GetProfile()
                                          ?? new DefaultListViewProfile();


                    listViewDisplaySettings.Add(profile, profileSettings);
                    profileSettings.Applay(list);
                }
            }
        }

        public string Profile
        {
            get
            {
                return (string)GetValue(ProfileProperty);
            }

            set
            {
                SetValue(ProfileProperty, value);
            }
        }

        /// <summary>
        /// Called from the constructor, so each list starts with the standard layout even though
        /// the default Profile value never triggers the change callback.
        /// </summary>
        protected virtual void SetStandardProfile()
        {
            this.VerticalOptions = LayoutOptions.FillAndExpand;
            this.HorizontalOptions = LayoutOptions.FillAndExpand;
            this.HasUnevenRows = true;
            this.HeightRequest = 1000000;
            this.SelectionMode = ListViewSelectionMode.None;
            this.CachingStrategy = ListViewCachingStrategy.RecycleElement;
        }
        #endregion


        #region - Constructors -

        /// <summary>
        /// Runs once, before the first AListView is created, so the application's services must
        /// already be registered at that point.
        /// </summary>
        static AListView()
        {
            listViewDisplaySettings = new Dictionary<string, IListViewProfile>();
            settings = DEMApplication.Current.ResolveListOfServices<IListViewSettings>();
        }

        public AListView() : base()
        {
            SetStandardProfile();
        }
        #endregion

        #region - Life Cycle -
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Pull to refresh is only switched on here; a later binding context that is not
            // IRefreshable leaves it enabled and the handler attached.
            if (this.BindingContext is IRefreshable)
            {
                this.IsPullToRefreshEnabled = true;
                this.Refreshing -= this.OnRefreshingHandler;
                this.Refreshing += this.OnRefreshingHandler;
            }
        }
        #endregion

        #region - Protected Members -
        /// <summary>
        /// EndRefresh runs only after RefreshAsync completes, so the refresh indicator stays
        /// visible while the view model refreshes; if RefreshAsync throws, EndRefresh is not
        /// reached.
        /// </summary>
        protected virtual async Task OnRefreshing(object sender, EventArgs e)
        {
            if (this.BindingContext is IRefreshable viewModel)
            {
                await viewModel.RefreshAsync();
                this.EndRefresh();
            }
        }

        #endregion

        #region - Private Members -
        /// <summary>
        /// An async void adapter lets the Task-returning virtual method serve as the Refreshing
        /// event handler.
        /// </summary>
        private async void OnRefreshingHandler(object sender, EventArgs args)
        {
            await this.OnRefreshing(sender, args);
        }
        #endregion
    }
}

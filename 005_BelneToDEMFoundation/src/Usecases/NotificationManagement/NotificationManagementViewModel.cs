/*
 * Loads the signed-in user's notification preferences from the correspondence API, wraps them for
 * data binding and posts the edited list back on save. The constructor resolves the user settings
 * and the API client from the app's services, and InitiateCommands binds SaveChangesCommand to
 * SendChanges. StartAsync fills CollectionData and HasCollectionData. SendChanges reads
 * CollectionData, so saving relies on StartAsync having loaded it first.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.NotificationManagement
{
    public class NotificationManagementViewModel : PageViewModel
    {
        /// <summary>
        /// Local object for storing all user configuration.
        /// </summary>
        protected readonly IUserSettings userSettings;

        private IApiClient Api;

        protected override string PageTitleKey { get
            {
                return "foundation_notifications";
            }
        }
        /// <summary>
        /// Observable collection data bound to the template stack
        /// </summary>
        public ObservableCollection<DataObject<Preference>> CollectionData
        {
            get => GetValue<ObservableCollection<DataObject<Preference>>>();
            set => SetValue(value);
        }

        public bool HasCollectionData
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        public Command SaveChangesCommand { get; protected set; }

        public NotificationManagementViewModel()
        {
            IUserSettingsProvider userSettingsProvider = this.App.ResolveService<IUserSettingsProvider>();
            // Settings are keyed by application and current session user.
            userSettings = userSettingsProvider.Get(App.ApplicationId, App.Session.UserId);

            Api = this.App.ResolveService<IApiClient>();
        }

        protected override void InitiateCommands()
        {
            SaveChangesCommand = CreateAsyncCommand(SendChanges);
            base.InitiateCommands();
        }

        protected virtual async Task<bool> SendChanges(object arg)
        {
            List<Preference> lst = new List<Preference>();
            // Each bound wrapper is unwrapped to its Preference value so the command sends plain
            // preferences; CollectionData must already be set or ToList fails.
            CollectionData.ToList().ForEach(x => lst.Add(x.Value));
            var res = await Api.PostAsync<CommandResult, SetPreferencesCommand>("v1/correspondence/me/notification-preferences", new SetPreferencesCommand { Preferences = lst });
            // The confirmation is shown only when the post returned data, and that same check is
            // the command's result.
            if (res.HasData())
                await App.Device.DisplayMessageAsync("", App.Translation["foundation_notification_saved"], "ok");
            return res.HasData();
        }

        public override async Task<bool> StartAsync()
        {
            var response = await Api.GetAsync<List<Preference>, CustomerNotificationPreferencesGetUriParams>(new RequestData<CustomerNotificationPreferencesGetUriParams>("v1/correspondence/me/notification-preferences", new CustomerNotificationPreferencesGetUriParams { CustomerId = App.Session.UserId }));
            // When the response has no data, CollectionData keeps its earlier value, which is null
            // before the first successful load.
            if (response.HasData())
            {
                CollectionData = response.Data.ToObservableDataCollection(Transform);
            }
            // False for both a missing and an empty list, e.g. a response of zero preferences.
            HasCollectionData = CollectionData != null && CollectionData.Any();
            return await Task.FromResult(HasCollectionData);
        }

        /// <summary>
        /// Callback passed to ToObservableDataCollection in StartAsync; it sets
        /// IsTouchToExpandEnabled to false on the wrapper and returns the same instance, and
        /// subclasses may override it to adjust items.
        /// </summary>
        protected virtual DataObject<Preference> Transform(DataObject<Preference> input)
        {
            input["IsTouchToExpandEnabled"] = false;
            return input;
        }
    }
}

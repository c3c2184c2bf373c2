/*
 * View model for a page that lists the signed-in user's owned devices and lets the user block,
 * unregister or rename one. The constructor resolves the user settings and API client. StartAsync
 * loads the active devices for the session user and wraps each in a DataObject through Transform.
 * Transform attaches the three row commands, so those commands must already exist when it runs.
 * Each command receives the device id as its parameter and asks the user before acting.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using IUserSettings = BelneTo.DEM.Core.IUserSettings;
using IUserSettingsProvider = BelneTo.DEM.Core.IUserSettingsProvider;
using BelneTo.DEM.Core.ViewModels;


namespace BelneTo.DEM.Foundation.Usecases.MobileDeviceManagement
{

    public class MobileDeviceManagementViewModel : PageViewModel
    {
        protected readonly IUserSettings userSettings;
        protected readonly IApiClient Api;
        protected override string PageTitleKey => "foundation_mobile_device_management";
        public Command ChangeDeviceNicknameCommand { get; protected set; }
        public Command UnregisterDeviceCommand { get; protected set; }
        public Command BlockDeviceCommand { get; protected set; }

        /// <summary>
        /// Plain auto-property without SetValue, so it raises no change notification. It is set to
        /// true only when StartAsync gets no data and is never set back to false here.
        /// </summary>
        public bool NoActiveDevice { get; set; }

        public MobileDeviceManagementViewModel() : base()
        {
            var settingsProvider = App.ResolveService<IUserSettingsProvider>();

            userSettings = settingsProvider.Get(App.ApplicationId, App.Session.UserId);
            Api = App.ResolveService<IApiClient>();
        }

        public ObservableCollection<DataObject<OwnedDevice>> CollectionData
        {
            get => GetValue<ObservableCollection<DataObject<OwnedDevice>>>();
            set => SetValue(value);
        }
        public bool HasCollectionData
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        protected override void InitiateCommands()
        {
            ChangeDeviceNicknameCommand = CreateCommand(ChangeNickname);
            UnregisterDeviceCommand = CreateDelegateCommand<object>(this.UnregisterDevice);
            BlockDeviceCommand = CreateDelegateCommand<object>(BlockDevice);
            base.InitiateCommands();
        }

        /// <summary>
        /// Shows a confirmation dialog, and if the user confirms, posts a block request for the
        /// device. The device id goes into both the URI params and RouteParams. If the result
        /// reports IsSend, the app exits with the device-blocked exit code. The method returns the
        /// user's answer, not the outcome of the post.
        /// </summary>
        protected virtual async Task<bool> BlockDevice(object parametar)
        {
            var answer = await App.Device.DisplayConfirmAsync(App.Translation["foundation_device_mobile_block"], App.Translation["foundation_device_mobile_block_text"]);
            // The command parameter is expected to be the device id string. A parameter of any
            // other type gives a null id.
            string deviceId = parametar as string;
            if (answer)
            {
                var result = await Api.PostAsync<CommandResult, OwnedDevicesBlockUriParams>(
                new RequestData<OwnedDevicesBlockUriParams>("v1/device/owned-devices/{device-id}/block", new OwnedDevicesBlockUriParams() { DeviceId = deviceId })
                { RouteParams = deviceId });
                if (result.IsSend)
                {
                    App.Exit(Global.EXIT_CODE_DEVICE_BLOCKED);
                }
                return answer;
            }
            return answer;
        }

        /// <summary>
        /// Uses the same confirm-then-post flow as BlockDevice, with explicit yes/no button labels.
        /// The post result is not inspected and the list is not reloaded, so the method returns
        /// only the user's answer.
        /// </summary>
        protected virtual async Task<bool> UnregisterDevice(object parametar)
        {
            var answer = await App.Device.DisplayConfirmAsync(App.Translation["foundation_device_mobile_unregister"], App.Translation["foundation_device_mobile_unregister_text"], App.Translation["foundation_device_mobile_yes"], App.Translation["foundation_device_mobile_no"]);
            string deviceId = parametar as string;
            if (answer)
            {
                await Api.PostAsync<CommandResult, OwnedDevicesUnregisterUriParams>(
                new RequestData<OwnedDevicesUnregisterUriParams>("v1/device/owned-devices/{device-id}/unregister", new OwnedDevicesUnregisterUriParams() { DeviceId = deviceId })
                { RouteParams = deviceId });
                return answer;
            }

            return answer;
        }

        /// <summary>
        /// Opens the input dialog as a modal, passing the device id in the query string. Once the
        /// dialog completes, it reloads the device list on the main thread. This reload filters on
        /// the client side: a device is kept only if its status is "active" and its owner equals
        /// the session user. HasCollectionData is not recalculated here.
        /// </summary>
        public virtual async void ChangeNickname(object parametar)
        {
            var answer = await App.Device.DisplayModalAsync(NavigationUriParser.Parse("/InputDialogViewModel?Kind=device&DeviceNewNameId=" + (parametar as string)));
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                var response = await Api.GetAsync<OwnedDeviceList, OwnedDevicesGetListUriParams>(
                new RequestData<OwnedDevicesGetListUriParams>("v1/device/owned-devices", new OwnedDevicesGetListUriParams()) { Context = Api.GetInvocationContext() });
                if (response.HasData())
                {
                    var deviceList = response.Data.Devices
                        .Where(s => s.Status.Equals("active") && s.OwnerId.Equals(App.Session.UserId))
                        .ToList();
                    CollectionData = deviceList.ToObservableDataCollection(Transform);
                }
            });
        }

        public override async Task<bool> StartAsync()
        {
            var response = await Api.GetAsync<OwnedDeviceList, OwnedDevicesGetListUriParams>(
            new RequestData<OwnedDevicesGetListUriParams>("v1/device/owned-devices", new OwnedDevicesGetListUriParams()
            {CustomerNumber = App.Session.UserId, DeviceStatuses = new List<string>{"active"} }) { Context = Api.GetInvocationContext() });
            // When the response has no data, CollectionData keeps whatever value it already held.
            if (response.HasData())
            {
                var deviceList = response.Data.Devices;
                CollectionData = deviceList.ToObservableDataCollection(Transform);
            }
            else
            {
                NoActiveDevice = true;
            }
            // True only when the collection is non-null and has at least one item. An empty list
            // gives false.
            HasCollectionData = CollectionData != null && CollectionData.Any();
            return await Task.FromResult(HasCollectionData);
        }

        /// <summary>
        /// Modifies and returns the same DataObject. It disables touch-to-expand and stores the
        /// commands under the keys the row template reads. The commands are copied as they are at
        /// call time.
        /// </summary>
        protected virtual DataObject<OwnedDevice> Transform(DataObject<OwnedDevice> input)
        {
            input["IsTouchToExpandEnabled"] = false;
            input["BlockDeviceCommand"] = BlockDeviceCommand;
            input["UnregisterDeviceCommand"] = UnregisterDeviceCommand;
            input["ChangeDeviceNicknameCommand"] = ChangeDeviceNicknameCommand;
            return input;
        }
    }

}

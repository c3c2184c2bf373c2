/*
 * Reports device facts from Xamarin.Essentials DeviceInfo, keeps a generated per-install id in
 * Preferences and registers the device with the device API. RegisterOrUpdateAsync lists the owned
 * devices first. It posts a new registration when no active entry matches this device's id, or
 * puts a new push handle when the matching entry's handle differs.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.UriParams;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace BelneTo.DEM.Core.Services
{
    public class DeviceData : IDeviceData
    {
        protected readonly IConfiguration configuration;
        protected readonly IApiClient apiClient;

        public DeviceData(IConfiguration configuration, IApiClient apiClient)
        {
            this.configuration = configuration;
            this.apiClient = apiClient;
        }
        public virtual string GetBrand()
        {
            return DeviceInfo.Manufacturer;
        }
        public virtual string GetModel()
        {
            return DeviceInfo.Model;
        }

        public virtual string GetNickname()
        {
            return DeviceInfo.Manufacturer + " " + DeviceInfo.Model;
        }

        public virtual string GetPlatform()
        {
            return DeviceInfo.Platform.ToString();
        }

        /// <summary>
        /// On first use a new GUID is generated and stored under the preference key; later calls
        /// return the same value. A blank stored value is also replaced.
        /// </summary>
        public virtual string GetId()
        {
            var myGuid = Preferences.Get("unique-device-id-for-mobile-apps", string.Empty);
            if (string.IsNullOrWhiteSpace(myGuid))
            {
                myGuid = Guid.NewGuid().ToString();
                Preferences.Set("unique-device-id-for-mobile-apps", myGuid);
            }
            return myGuid;
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IDeviceData
        /// reference.
        /// </summary>
        Version IDeviceData.GetOsVersion()
        {
            return DeviceInfo.Version;
        }

        public virtual string GetOsVersionNumber()
        {
            return DeviceInfo.VersionString;
        }

        /// <summary>
        /// Returns true only when the server answers a post or put with a non-blank Id.
        /// </summary>
        public virtual async Task<bool> RegisterOrUpdateAsync<T>(T context, string pushHandle, string tokenSn = null)
        {
            var currentDeviceId = GetId();
            var externalDeviceIdKind = "";

            // A token serial number replaces the device id and marks its kind, so for example
            // tokenSn "ABC" makes "ABC" the id that is matched and registered.
            if(!string.IsNullOrWhiteSpace(tokenSn))
            {
                currentDeviceId = tokenSn;
                externalDeviceIdKind = "token-serial-number";
            }

            // The context is cast with as, so a context of another type leaves Context null on
            // every request.
            var result = await apiClient.GetAsync<OwnedDeviceList, OwnedDevicesGetListUriParams>(new RequestData<OwnedDevicesGetListUriParams>("v1/device/owned-devices", new OwnedDevicesGetListUriParams())
            {
                Context = context as ClientInvocationContext
            });


            // With no data, or with no active device of this id, a new registration is made.
            if (result.Data == null || !result.Data.Devices.Any((x) => x.Status.Equals("active") && x.DeviceId.Equals(currentDeviceId)))
            {
                RegisterDeviceCommand device = new RegisterDeviceCommand()
                {
                    ModelName = GetModel(),
                    OperatingSystem = GetOsVersionNumber(),
                    Nickname = GetNickname(),
                    ExternalDeviceIdKind = externalDeviceIdKind,
                    ExternalDeviceId = currentDeviceId,
                    BrandName = GetBrand()
                };

                // Without a push handle, the last token kept in secure storage is used; if that is
                // blank too, the device registers with no push data.
                if (!string.IsNullOrWhiteSpace(pushHandle))
                {
                    device.PushHandle = pushHandle;
                    device.PushPlatform = "fcm";
                }
                else
                {  //without a push handle, use the last used token saved in secure storage

                    var lastUsedToken = await SecureStorage.GetAsync(Global.SECURESTORAGE_KEY_PUSH_NOTIFICATION_TOKEN);
                    if (!string.IsNullOrWhiteSpace(lastUsedToken))
                    {
                        device.PushHandle = lastUsedToken;
                        device.PushPlatform = "fcm";
                    }
                }

                var register = await apiClient.PostAsync<CommandResult, RegisterDeviceCommand>(new RequestData<RegisterDeviceCommand>("v1/device/owned-devices", device)
                { Context = context as ClientInvocationContext });
                // A null response Data gives a null Id, which counts as failure.
                return !string.IsNullOrWhiteSpace(register.Data?.Id);
            }
            else
            {
                // When the active device's handle equals pushHandle, nothing is sent and the
                // method returns false.
                var device = result.Data.Devices
                    .Where((d) => !string.IsNullOrEmpty(d.Status) && d.Status.Equals("active") 
                    && d.DeviceId.Equals(currentDeviceId) && d.PushHandle != pushHandle)
                    .FirstOrDefault();

                if (device != null)
                {
                    // The device's own DeviceId fills the {device-id} route segment.
                    var input = new RequestData<RegisterPushNotificationsCommand>("v1/device/owned-devices/{device-id}/push-notification-handle", new RegisterPushNotificationsCommand() { PnsHandle = pushHandle, PushPlatform = "fcm" })
                    {
                        RouteParams = new OwnedDevicesSetPushHandleUriParams() { DeviceId = device.DeviceId },
                        Context = context as ClientInvocationContext,
                    };
                    var putResponse = await apiClient.PutAsync<CommandResult, RegisterPushNotificationsCommand>(input);
                    return !string.IsNullOrWhiteSpace(putResponse.Data?.Id);
                }
            }


            return false;
        }




    }

}

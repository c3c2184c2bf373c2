// Stand-in for the bank's REST back end and identity server, which can't be had here: what the
// app's settings change (notification preferences, default accounts per feature, the user's
// own devices: nickname, block, unregister).
using System.Collections.Generic;
using System.Linq;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Settings;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace BankServer
{
    public static class SettingsApi
    {
        public static void Map(RouteGroupBuilder user, Store store)
        {
            user.MapGet("v1/correspondence/me/notification-preferences", (HttpContext http) =>
            {
                lock (store.NotificationPreferences)
                    return Json.Write(store.NotificationPreferences.Where(p => p.CustomerNumber == http.Login().User.CustomerNumber).ToList());
            });

            // The posted preferences replace the customer's preferences of the same group and
            // arrangement.
            user.MapPost("v1/correspondence/me/notification-preferences", async (HttpContext http) =>
            {
                SetPreferencesCommand command = await Json.ReadAsync<SetPreferencesCommand>(http.Request);
                if (command?.Preferences == null)
                    return Results.BadRequest();
                string customer = http.Login().User.CustomerNumber;
                lock (store.NotificationPreferences)
                {
                    foreach (Preference preference in command.Preferences)
                    {
                        preference.CustomerNumber = customer;
                        store.NotificationPreferences.RemoveAll(p => p.CustomerNumber == customer && p.NotificationGroup == preference.NotificationGroup
                            && p.ArrangementNumber == preference.ArrangementNumber);
                        store.NotificationPreferences.Add(preference);
                    }
                }
                return Json.Write(new CommandResult { Id = customer });
            });

            // Each setting replaces the one of its user and scope; only for the user's own parties.
            user.MapPut("v1/dialog/fxweb/settings/", async (HttpContext http) =>
            {
                List<UserSettings> settings = await Json.ReadAsync<List<UserSettings>>(http.Request);
                if (settings == null)
                    return Results.BadRequest();
                List<string> parties = store.PartiesOf(http.Login().User);
                if (settings.Any(s => !parties.Contains(s.UserId)))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                lock (store.UserSettings)
                {
                    foreach (UserSettings setting in settings)
                    {
                        store.UserSettings.RemoveAll(s => s.UserId == setting.UserId && s.ScopeName == setting.ScopeName);
                        store.UserSettings.Add(setting);
                    }
                }
                return Json.Write(new CommandResult { Id = settings.FirstOrDefault()?.UserId });
            });

            user.MapPut("v1/device/owned-devices/{deviceId}/nickname", async (string deviceId, HttpContext http) =>
            {
                SetDeviceNicknameCommand command = await Json.ReadAsync<SetDeviceNicknameCommand>(http.Request);
                return OwnDevice(http, store, deviceId, device =>
                {
                    if (string.IsNullOrWhiteSpace(command?.Nickname))
                        return Results.BadRequest();
                    device.Nickname = command.Nickname;
                    return Json.Write(new CommandResult { Id = device.DeviceId });
                });
            });

            user.MapPost("v1/device/owned-devices/{deviceId}/block", (string deviceId, HttpContext http) =>
                OwnDevice(http, store, deviceId, device => Status(device, "blocked")));

            user.MapPost("v1/device/owned-devices/{deviceId}/unregister", (string deviceId, HttpContext http) =>
                OwnDevice(http, store, deviceId, device => Status(device, "unregistered")));
        }

        private static IResult Status(OwnedDevice device, string status)
        {
            device.Status = status;
            return Json.Write(new CommandResult { Id = device.DeviceId, CreatedRecordStatus = status });
        }

        private static IResult OwnDevice(HttpContext http, Store store, string deviceId, System.Func<OwnedDevice, IResult> change)
        {
            lock (store.OwnedDevices)
            {
                OwnedDevice device = store.OwnedDevices.FirstOrDefault(d => d.DeviceId == deviceId && d.OwnerId == http.Login().User.CustomerNumber);
                return device == null ? Results.NotFound() : change(device);
            }
        }
    }
}

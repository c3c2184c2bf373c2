/*
 * Reads the device's contacts as DeviceContact items, with an optional predicate to select them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace BelneTo.DEM.Core
{
    public interface IDeviceContactService : IApplicationService
    {
        Task<IEnumerable<DeviceContact>> GetContactListAsync(System.Func<DeviceContact, bool> filter = null);
    }
}

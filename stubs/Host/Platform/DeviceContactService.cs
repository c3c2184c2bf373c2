// Stands in for the iOS/Android platform head, which can't run here: the phone's address book, read from contacts.json beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using Newtonsoft.Json;

namespace BelneTo.DEM.Host.Platform
{
    public class DeviceContactService : IDeviceContactService
    {
        /// <summary>
        /// A phone without the file has no contacts.
        /// </summary>
        public Task<IEnumerable<DeviceContact>> GetContactListAsync(Func<DeviceContact, bool> filter = null)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "contacts.json");
            List<DeviceContact> contacts = File.Exists(path) ? JsonConvert.DeserializeObject<List<DeviceContact>>(File.ReadAllText(path)) : new List<DeviceContact>();
            return Task.FromResult(filter == null ? contacts : contacts.Where(filter));
        }
    }
}

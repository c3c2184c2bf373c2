using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// A contact from the device's address book.
    /// </summary>
    public class DeviceContact
    {
        public string Name { get; set; }

        public List<string> Numbers { get; set; } = new List<string>();

        public List<string> Emails { get; set; } = new List<string>();

        /// <summary>
        /// The first phone number, or null.
        /// </summary>
        public string Number => this.Numbers?.FirstOrDefault();

        /// <summary>
        /// The first e-mail address, or null.
        /// </summary>
        public string Email => this.Emails?.FirstOrDefault();
    }
}

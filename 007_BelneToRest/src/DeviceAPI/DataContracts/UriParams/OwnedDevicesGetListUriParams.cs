using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Owned devices URI param contract
    /// </summary>
    [Serializable]
    [DataContract(Name = "owned-devices-get-list-uri-params", Namespace = "device")]
    public class OwnedDevicesGetListUriParams
    {
        /// <summary>
        /// Customer number
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Device statuses
        /// </summary>
        [DataMember(Name = "device-statuses", EmitDefaultValue = false)]
        public List<string> DeviceStatuses { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Issued devices URI param contract
    /// </summary>
    [Serializable]
    [DataContract(Name = "issued-devices-get-list-uri-params", Namespace = "device")]
    public class IssuedDevicesGetListUriParams
    {
        /// <summary>
        /// Card's statuses
        /// </summary>
        [DataMember(Name = "card-statuses", EmitDefaultValue = false)]
        public List<string> CardStatuses { get; set; }
    }
}

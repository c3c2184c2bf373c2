using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Owned device UriParams 
    /// </summary>
    [Serializable]
    [DataContract(Name = "owned-devices-block-uri-params", Namespace = "device")]
    public class OwnedDevicesBlockUriParams
    {
        /// <summary>
        /// Device id
        /// </summary>
        [DataMember(Name = "device-id", EmitDefaultValue = false)]
        public string DeviceId { get; set; }
    }
}

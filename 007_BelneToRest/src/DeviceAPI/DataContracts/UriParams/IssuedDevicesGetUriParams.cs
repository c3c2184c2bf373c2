using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Issued device UriParams 
    /// </summary>
    [Serializable]
    [DataContract(Name = "issued-devices-get-uri-params", Namespace = "device")]
    public class IssuedDevicesGetUriParams
    {
        /// <summary>
        /// Device id
        /// </summary>
        [DataMember(Name = "device-id", EmitDefaultValue = false)]
        public string DeviceId { get; set; }
    }
}

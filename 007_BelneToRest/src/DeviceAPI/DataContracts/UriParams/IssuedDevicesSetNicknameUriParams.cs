using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Issued device UriParams 
    /// </summary>
    [Serializable]
    [DataContract(Name = "issued-devices-set-nickname-uri-params", Namespace = "device")]
    public class IssuedDevicesSetNicknameUriParams
    {
        /// <summary>
        /// Device id
        /// </summary>
        [DataMember(Name = "device-id", EmitDefaultValue = false)]
        public string DeviceId { get; set; }
    }
}

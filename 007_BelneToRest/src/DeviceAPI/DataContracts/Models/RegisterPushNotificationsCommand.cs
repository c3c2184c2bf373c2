using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Register push notifications command data contract 
    /// </summary>
    [Serializable]
    [DataContract(Name = "register-push-notifications-command", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class RegisterPushNotificationsCommand
    {
        /// <summary>
        /// Push platform
        /// </summary>
        [DataMember(Name = "push-platform", EmitDefaultValue = false)]
        public string PushPlatform { get; set; }

        /// <summary>
        /// PNS handle
        /// </summary>
        [DataMember(Name = "pns-handle", EmitDefaultValue = false)]
        public string PnsHandle { get; set; }
    }
}

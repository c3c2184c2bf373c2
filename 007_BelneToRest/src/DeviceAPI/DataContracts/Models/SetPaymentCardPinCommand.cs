using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Set payment card pin command data contract 
    /// </summary>
    [Serializable]
    [DataContract(Name = "set-payment-card-pin-command", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class SetPaymentCardPinCommand
    {
        /// <summary>
        /// New pin
        /// </summary>
        [DataMember(Name = "new-pin", EmitDefaultValue = false)]
        public string NewPin { get; set; }
    }
}

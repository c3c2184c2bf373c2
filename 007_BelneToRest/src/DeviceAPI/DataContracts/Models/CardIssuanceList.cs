using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Card issuance list data contract
    /// </summary>
    [Serializable]
    [DataContract(Name = "card-issuance-list", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class CardIssuanceList
    {
        /// <summary>
        /// List of card issuances
        /// </summary>
        [DataMember(Name = "issuances", EmitDefaultValue = false)]
        public List<CardIssuance> Issuances { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Description of an Address.
    /// </summary>
    [DataContract(Name = "address", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Address
    {
        /// <summary>
        /// Type of address.
        /// * paper - For mail
        /// * email
        /// * geo - Geolocation GPS
        /// * physical
        /// * key
        /// </summary>
        [DataMember(Name="kind", EmitDefaultValue=false)]
        [BelneTo.Rest.Common.Attributes.Discriminator]
        public string Kind { get; set; }

        /// <summary>
        /// Address in one string.
        /// </summary>
        [DataMember(Name="formatted", EmitDefaultValue=false)]
        public string Formatted { get; set; }
    }
}

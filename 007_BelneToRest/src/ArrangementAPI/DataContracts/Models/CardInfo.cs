/*
 * Describes one card under a card access arrangement, giving its number, kind, holder id and
 * holder name.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "card-info", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class CardInfo
    {
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }

        /// <summary>
        /// This Kind uses EmitDefaultValue = false and is omitted when null. The base arrangement's
        /// Kind, by contrast, is always written.
        /// </summary>
        [DataMember(Name = "kind", EmitDefaultValue = false)]
        public string Kind { get; set; }

        [DataMember(Name = "holder-id", EmitDefaultValue = false)]
        public string HolderId { get; set; }

        [DataMember(Name = "holder-name", EmitDefaultValue = false)]
        public string HolderName { get; set; }
    }
}

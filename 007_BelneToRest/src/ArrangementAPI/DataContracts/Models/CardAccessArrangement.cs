/*
 * Extends the base arrangement with card details: a card kind and brand for the arrangement as a
 * whole, and a list of individual cards.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "card-access-arrangement", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class CardAccessArrangement : Arrangement
    {
        [DataMember(Name = "card-kind", EmitDefaultValue = false)]
        public string CardKind { get; set; }

        [DataMember(Name = "card-brand", EmitDefaultValue = false)]
        public string CardBrand { get; set; }

        /// <summary>
        /// Each CardInfo carries its own Kind, which is separate from CardKind above.
        /// </summary>
        [DataMember(Name = "cards", EmitDefaultValue = false)]
        public List<CardInfo> Cards { get; set; }
    }
}

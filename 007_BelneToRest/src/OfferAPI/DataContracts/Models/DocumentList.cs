/*
 * Wraps a list of Document entries so the collection serializes as one named contract object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// A null list is left out of the output, but an empty list is still written.
    /// </summary>
    [DataContract(Name="document-list", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class DocumentList
    {
        /// <summary>
        /// Gets or Sets Documention
        /// </summary>
        [DataMember(Name="documention", EmitDefaultValue=false)]
        public List<Document> Documention { get; set; }
    }
}

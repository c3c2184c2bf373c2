using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Converters;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Attachment link and type of document.
    /// </summary>
    [DataContract(Name = "attach-documents-command", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class AttachDocumentsCommand  
    {
        /// <summary>
        /// Provides a list of documents required for a specific application in order to continue with the process. Required documents depend on the bank's internal policy/procedure. The list of documents is returned trough API.
        /// </summary>
        [DataMember(Name="documents", EmitDefaultValue=false)]
        public List<Attachment> Documents { get; set; }
    }
}

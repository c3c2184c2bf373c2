using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for exporting draft of payment transfers.
    /// </summary>
    [Serializable]
    [DataContract(Name = "draft-export-uri-params", Namespace = "payment")]
    public class ExportDraftsUriParams
    {
        /// <summary>
        /// Collection of drafts for export.
        /// </summary>
        [DataMember(Name = "drafts", EmitDefaultValue = false)]
        public List<string> Drafts { get; set; }

        
        /// <summary>
        /// The requested format for exporting the drafts. It is left out of the serialized
        /// parameters when null.
        /// </summary>
        [DataMember(Name = "format", EmitDefaultValue = false)]
        public string Format { get; set; }
    }
}

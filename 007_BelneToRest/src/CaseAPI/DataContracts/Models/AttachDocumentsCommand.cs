/*
 * Request body for attaching documents to a case: a list of Attachment entries, each carrying its
 * own url, id and document type.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "attach-documents-command", Namespace = "case")]
    public class AttachDocumentsCommand
    {        
        /// <summary>
        /// Gets or sets the documents
        /// </summary>
        [DataMember(Name = "documents", EmitDefaultValue = false)]
        public List<Attachment> Documents { get; set; }
    }
}

/*
 * Holds the draft identifier for the delete operation, a string described as a UUID.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    /// <summary>
    /// A null DraftId is omitted from serialized output.
    /// </summary>
    [DataContract(Name = "drafts-delete-uri-params", Namespace="offer")]
    [Serializable]
    public class DraftsDeleteUriParams  
    {
        /// <summary>
        /// Application ID (UUID)
        /// </summary>
        [DataMember(Name="draft-id", EmitDefaultValue=false)]
        public string DraftId { get; set; }
    
    }
}

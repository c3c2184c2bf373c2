/*
 * Holds query fields for UI flows: short name, description, version number, creator, creation
 * date, last modifier and last modification date.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "uiflow-query-params", Namespace = "dialog")]
    public class UiflowQueryParams
    {
        [DataMember(Name = "short-name")]
        public string ShortName { get; set; }
        [DataMember(Name = "description")]
        public string Description { get; set; }
        [DataMember(Name = "version-number")]
        public string VersionNumber { get; set; }
        [DataMember(Name = "created-by")]
        public string CreatedBy { get; set; }
        /// <summary>
        /// The two dates are nullable, so a query can leave them unset; no member here is left out
        /// when null on serialization.
        /// </summary>
        [DataMember(Name = "created-date")]
        public DateTime? CreatedDate { get; set; }
        [DataMember(Name = "last-modified-by")]
        public string LastModifiedBy { get; set; }
        [DataMember(Name = "last-modified-date")]
        public DateTime? LastModifiedDate { get; set; }
     }
}

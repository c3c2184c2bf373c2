/*
 * Carries one facility identifier as a data contract for the location facility lookup.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.UriParams
{
    /// <summary>
    /// A null FacilityId is omitted from output because EmitDefaultValue is false.
    /// </summary>
    [Serializable]
    [DataContract(Name = "facilities-get-uri-params", Namespace = "location")]
    public class FacilitiesGetUriParams
    {
        /// <summary>
        /// Gets or Sets FacilityId
        /// </summary>
        [DataMember(Name = "facility-id", EmitDefaultValue = false)]
        public string FacilityId { get; set; }
    }
}

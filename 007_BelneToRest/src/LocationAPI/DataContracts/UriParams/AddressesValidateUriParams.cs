using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.UriParams
{
    /// <summary>
    /// Query for address validation. Each name and code is optional, and a null one is not emitted.
    /// </summary>
    [Serializable]
    [DataContract(Name = "addresses-validate-uri-params", Namespace = "location")]
    public class AddressesValidateUriParams
    {
        /// <summary>
        /// Gets or Sets PlaceName
        /// </summary>
        [DataMember(Name = "place-name", EmitDefaultValue = false)]
        public string PlaceName { get; set; }
        /// <summary>
        /// Gets or Sets PlaceCode
        /// </summary>
        [DataMember(Name = "place-code", EmitDefaultValue = false)]
        public string PlaceCode { get; set; }
        /// <summary>
        /// Gets or Sets StreetCode
        /// </summary>
        [DataMember(Name = "street-code", EmitDefaultValue = false)]
        public string StreetCode { get; set; }
        /// <summary>
        /// Gets or Sets StreetName
        /// </summary>
        [DataMember(Name = "street-name", EmitDefaultValue = false)]
        public string StreetName { get; set; }
        /// <summary>
        /// Gets or Sets StreetNumber
        /// </summary>
        [DataMember(Name = "street-number", EmitDefaultValue = false)]
        public string StreetNumber { get; set; }
    }
}

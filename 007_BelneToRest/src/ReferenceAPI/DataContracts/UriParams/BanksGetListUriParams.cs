using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using BelneTo.Rest.ReferenceAPI.DataContracts.Models;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Banks get list uri request params
    /// </summary>
    [DataContract(Name = "banks-get-list-uri-params", Namespace = "reference")]
    [Serializable]
    public class BanksGetListUriParams
    {
        /// <summary>
        /// Gets or sets the swift code
        /// </summary>
        [DataMember(Name = "swift-code", EmitDefaultValue = false)]
        public string SwiftCode { get; set; }

        /// <summary>
        /// Gets or sets the Iban
        /// </summary>
        [DataMember(Name = "iban", EmitDefaultValue = false)]
        public string Iban { get; set; }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the country
        /// </summary>
        [DataMember(Name = "country", EmitDefaultValue = false)]
        public Country Country { get; set; }

        /// <summary>
        /// Gets or sets the residency
        /// </summary>
        [DataMember(Name = "residency", EmitDefaultValue = false)]
        public string Residency { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.UriParams
{
    /// <summary>
    /// Query for administrative divisions. A null Kinds is left out, but an empty list is still
    /// emitted.
    /// </summary>
    [Serializable]
    [DataContract(Name = "administrative-divisions-get-list-uri-params", Namespace = "location")]
    public class AdministrativeDivisionsGetListUriParams
    {
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Kinds
        /// </summary>
        [DataMember(Name = "kinds", EmitDefaultValue = false)]
        public List<string> Kinds { get; set; }
        /// <summary>
        /// Gets or Sets ParentAdministrativeDivision
        /// </summary>
        [DataMember(Name = "parent-administrative-division", EmitDefaultValue = false)]
        public string ParentAdministrativeDivision { get; set; }
        /// <summary>
        /// Gets or Sets Country
        /// </summary>
        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }
    }
}

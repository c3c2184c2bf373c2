/*
 * Holds the filters for listing arrangements: one customer id and lists of kinds, role kinds and
 * statuses.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.UriParams
{
    [DataContract(Name = "arrangements-get-list-uri-params", Namespace = "arrangement")]
    public class ArrangementsGetListUriParams
    {
        [DataMember(Name = "customer-id", EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        /// <summary>
        /// The filter lists are null by default and are then omitted. Nothing in this type checks
        /// their values against known kinds or statuses.
        /// </summary>
        [DataMember(Name = "kinds", EmitDefaultValue = false)]
        public List<string> Kinds { get; set; }

        [DataMember(Name = "role-kinds", EmitDefaultValue = false)]
        public List<string> RoleKinds { get; set; }

        [DataMember(Name = "statuses", EmitDefaultValue = false)]
        public List<string> Statuses { get; set; }
    }
}

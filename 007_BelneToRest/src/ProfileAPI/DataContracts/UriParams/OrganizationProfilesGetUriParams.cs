using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using BelneTo.Rest.ProfileAPI.DataContracts.Models;

namespace BelneTo.Rest.ProfileAPI.DataContracts.UriParams
{
    /// <summary>
    /// Contains URI params for organization profiles
    /// </summary>
    [DataContract(Name = "organization-profiles-get-uri-params", Namespace = "profile")]
    [Serializable]
    public class OrganizationProfilesGetUriParams
    {
        /// <summary>
        /// Gets or sets party number indentifier
        /// </summary>
        [DataMember(Name = "party-number", EmitDefaultValue = false)]
        public string PartyNumber { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using BelneTo.Rest.ProfileAPI.DataContracts.Models;

namespace BelneTo.Rest.ProfileAPI.DataContracts.UriParams
{
    /// <summary>
    /// Contains URI params for arrangement profiles
    /// </summary>
    [DataContract(Name = "arrangement-profiles-get-uri-params", Namespace = "profile")]
    [Serializable]
    public class ArrangementProfilesGetUriParams
    {
        /// <summary>
        /// Gets or sets party arrangement number identifier
        /// </summary>
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Authorized activities get list
    /// </summary>
    [Serializable]
    [DataContract(Name = "authorized-activities-get-list-uri-params", Namespace = "entitlements")]
    public class AuthorizedActivitiesGetListUriParams
    {
        /// <summary>
        /// Kinds of activity to be included.
        /// </summary>
        /// 
        /// <x-def default-value-description="empty">
        /// If given, only activities
        /// matching this list are returned. If not given,
        /// all kinds of activities are returned.
        /// </x-def>
        [DataMember(Name = "kinds")]
        public List<string> Kinds { get; set; }
    }
}

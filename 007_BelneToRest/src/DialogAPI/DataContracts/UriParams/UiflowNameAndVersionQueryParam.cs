/*
 * Looks up a UI flow by short name and version number, both strings, so the version is text and
 * not a number type.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "uiflow-query-by-name-and-version-params", Namespace = "dialog")]
    public class UiflowNameAndVersionQueryParam
    {
        [DataMember(Name = "short-name")]
        public string ShortName { get; set; }
        [DataMember(Name = "version-number")]
        public string VersionNumber { get; set; }
    }
}

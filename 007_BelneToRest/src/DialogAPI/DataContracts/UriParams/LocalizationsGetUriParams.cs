/*
 * Selects one localization by a string id, which is left out of the output when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "localizations-get-uri-params", Namespace = "dialog")]
    public class LocalizationsGetUriParams
    {

        [DataMember(Name = "localization-id", EmitDefaultValue = false)]
        public string LocalizationId { get; set; }
    }
}

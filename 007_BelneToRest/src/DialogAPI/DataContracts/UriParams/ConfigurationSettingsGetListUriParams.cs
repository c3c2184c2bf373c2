/*
 * Selects configuration settings by an application id and an optional category id.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "configuration-settings-get-list-uri-params", Namespace = "dialog")]
    public class ConfigurationSettingsGetListUriParams
    {
        /// <summary>
        /// The int application id is always written, as 0 when unset; a null category id is left
        /// out.
        /// </summary>
        [DataMember(Name = "application-id", EmitDefaultValue = true)]
        public Int32 ApplicationId { get; set; }

        [DataMember(Name = "category-id", EmitDefaultValue = false)]
        public String CategoryId { get; set; }
    }
}

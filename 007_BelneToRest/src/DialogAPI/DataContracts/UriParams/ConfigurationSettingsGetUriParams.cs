using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    /// <summary>
    /// URI parameters for reading configuration settings. SettingId is omitted from serialized
    /// output when null, which requests every setting.
    /// </summary>
    [Serializable]
    [DataContract(Name = "configuration-settings-get-uri-params", Namespace = "dialog")]
    public class ConfigurationSettingsGetUriParams
    {
        /// <summary>
        /// Contains the setting's identifier. If value is empty or not provided, all configuration settings are returned (1.1.0)
        /// </summary>
        [DataMember(Name = "setting-id", EmitDefaultValue = false)]
        public string SettingId { get; set; }
    }
}

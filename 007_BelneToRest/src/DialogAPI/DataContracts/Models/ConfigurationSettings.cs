/*
 * Wraps a list of ConfigurationSetting items, from the Configuration models namespace, under the
 * wire name configuration-settings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "configuration-settings", Namespace = "dialog")]
    public class ConfigurationSettings
    {
        /// <summary>
        /// A null list is left out of the output entirely.
        /// </summary>
        [DataMember(Name = "configuration-settings", EmitDefaultValue = false)]
        public List<ConfigurationSetting> ConfigurationSettingsProperty { get; set; }
    }
}

/*
 * Declares an empty configuration-setting contract in the dialog namespace, with no data members.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration
{
    [Serializable]
    [DataContract(Name = "configuration-setting", Namespace = "dialog")]
    public class ConfigurationSetting
    {
    }
}

/*
 * Pairs a contact-medium string with an on/off flag. NotificationGroup and Preference both hold
 * lists of these.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    [DataContract(Name = "channel-switch", Namespace = "correspondence")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/correspondence")]
    public class ChannelSwitch 
    {

        [DataMember(Name = "contact-medium", EmitDefaultValue = false)]
        public string ContactMedium { get; set; }

        /// <summary>
        /// The default of bool? is null, so only an unset flag is omitted. An explicit false is
        /// still written.
        /// </summary>
        [DataMember(Name = "is-enabled", EmitDefaultValue = false)]
        public bool? IsEnabled { get; set; }
    }
}

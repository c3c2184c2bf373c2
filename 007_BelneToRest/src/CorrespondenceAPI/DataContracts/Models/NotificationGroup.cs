/*
 * A named notification group with a default threshold, a default frequency and a list of
 * ChannelSwitch entries. Its fields parallel the per-customer values in Preference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    [DataContract(Name = "notification-group", Namespace = "correspondence")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/correspondence")]
    public class NotificationGroup 
    {

        [DataMember(Name = "group-name", EmitDefaultValue = false)]
        public string GroupName { get; set; }

        /// <summary>
        /// decimal? keeps exact decimal values. A null value is omitted, while 0 is written, so
        /// zero and unset stay distinct.
        /// </summary>
        [DataMember(Name = "default-threshold", EmitDefaultValue = false)]
        public decimal? DefaultThreshold { get; set; }

        [DataMember(Name = "default-frequency", EmitDefaultValue = false)]
        public string DefaultFrequency { get; set; }

        [DataMember(Name = "channels", EmitDefaultValue = false)]
        public List<ChannelSwitch> Channels { get; set; }
    }
}

/*
 * One notification preference for a customer and an arrangement: the notification group, a
 * threshold, a frequency and per-channel switches. SetPreferencesCommand sends a list of these.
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
    [DataContract(Name = "preference", Namespace = "correspondence")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/correspondence")]
    public class Preference 
    {

        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }

        /// <summary>
        /// This member is a string, not the NotificationGroup class. It shares that class's name
        /// but holds only text.
        /// </summary>
        [DataMember(Name = "notification-group", EmitDefaultValue = false)]
        public string NotificationGroup { get; set; }

        /// <summary>
        /// Threshold and Frequency are set for each preference, alongside the defaults that
        /// NotificationGroup carries. Null values are omitted, while a threshold of 0 is still
        /// written.
        /// </summary>
        [DataMember(Name = "threshold", EmitDefaultValue = false)]
        public decimal? Threshold { get; set; }

        [DataMember(Name = "frequency", EmitDefaultValue = false)]
        public string Frequency { get; set; }

        [DataMember(Name = "channels", EmitDefaultValue = false)]
        public List<ChannelSwitch> Channels { get; set; }
    }
}

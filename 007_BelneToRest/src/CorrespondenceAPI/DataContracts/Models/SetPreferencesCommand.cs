/*
 * Request body that sends a batch of Preference entries.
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
    [DataContract(Name = "set-preferences-command", Namespace = "correspondence")]
    [Serializable, XmlRoot(Namespace = "http://vendor.example/correspondence")]
    public class SetPreferencesCommand 
    {

        /// <summary>
        /// A null list is omitted, so the body serializes as empty. An empty list is written and
        /// carries zero preferences. This type does not reject duplicate entries.
        /// </summary>
        [DataMember(Name = "preferences", EmitDefaultValue = false)]
        public List<Preference> Preferences { get; set; }
    }
}

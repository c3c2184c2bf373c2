/*
 * Per-contact preferences: a preferred language, lists of opt-in and opt-out strings, and a uri
 * string. Contact holds one of these.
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
    [DataContract(Name = "contact-preference", Namespace = "correspondence")]
    [Serializable]
    public class ContactPreference 
    {

        [DataMember(Name = "preferred-language", EmitDefaultValue = false)]
        public string PreferredLanguage { get; set; }

        /// <summary>
        /// OptIns and OptOuts are separate lists, and nothing in this type stops one value from
        /// appearing in both. Null lists are omitted, while empty lists are written.
        /// </summary>
        [DataMember(Name = "opt-ins", EmitDefaultValue = false)]
        public List<string> OptIns { get; set; }

        [DataMember(Name = "opt-outs", EmitDefaultValue = false)]
        public List<string> OptOuts { get; set; }

        [DataMember(Name = "uri", EmitDefaultValue = false)]
        public string Uri { get; set; }
    }
}

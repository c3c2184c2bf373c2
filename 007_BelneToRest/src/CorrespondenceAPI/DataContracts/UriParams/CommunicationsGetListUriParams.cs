/*
 * Query filters for listing communications: one contact-medium string and a list of status
 * strings.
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
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams
{
    [DataContract(Name = "communications-get-list-uri-params", Namespace = "correspondence")]
    [Serializable]
    public class CommunicationsGetListUriParams 
    {

        [DataMember(Name = "contact-medium", EmitDefaultValue = false)]
        public string ContactMedium { get; set; }

        /// <summary>
        /// A null list is omitted from output. A list such as ["A", "B"] is written with both
        /// values, and an empty list is written as empty.
        /// </summary>
        [DataMember(Name = "statuses", EmitDefaultValue = false)]
        public List<string> Statuses { get; set; }
    }
}

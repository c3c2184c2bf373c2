/*
 * Reports an id, a status string and a reason for one communication.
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
    [DataContract(Name = "communication-status", Namespace = "correspondence")]
    [Serializable]
    public class CommunicationStatus 
    {

        /// <summary>
        /// None of the three members sets EmitDefaultValue=false, so each is written even when
        /// null. For example, a missing reason appears as an explicit null or nil instead of being
        /// left out.
        /// </summary>
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "reason")]
        public string Reason { get; set; }
    }
}

/*
 * Holds a single Location string under the contract name Communications-Initiate-Headers, with
 * capitalized names unlike the lowercase names of the sibling contracts.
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
    [DataContract(Name = "Communications-Initiate-Headers", Namespace = "correspondence")]
    [Serializable]
    public class CommunicationsInitiateHeaders 
    {

        /// <summary>
        /// Omitted from output when null.
        /// </summary>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}

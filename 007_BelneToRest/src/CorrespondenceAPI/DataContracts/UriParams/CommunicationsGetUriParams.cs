/*
 * Holds the single communication id used to fetch one communication.
 */
using System;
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
    [DataContract(Name = "communications-get-uri-params", Namespace = "correspondence")]
    [Serializable]
    public class CommunicationsGetUriParams 
    {

        /// <summary>
        /// The id is not marked Required here, unlike the ids in EventsGetUriParams, and it is
        /// omitted when null.
        /// </summary>
        [DataMember(Name = "communication-id", EmitDefaultValue = false)]
        public string CommunicationId { get; set; }
    }
}

/*
 * Request body for rendering content: a data string, a format-type string and a template string,
 * each omitted when null.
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
    [DataContract(Name = "render-content-command", Namespace = "correspondence")]
    [Serializable]
    public class RenderContentCommand 
    {

        /// <summary>
        /// Data is carried as an opaque string, and this contract does not describe any structure
        /// inside it.
        /// </summary>
        [DataMember(Name = "data", EmitDefaultValue = false)]
        public string Data { get; set; }

        [DataMember(Name = "format-type", EmitDefaultValue = false)]
        public string FormatType { get; set; }

        [DataMember(Name = "template", EmitDefaultValue = false)]
        public string Template { get; set; }
    }
}

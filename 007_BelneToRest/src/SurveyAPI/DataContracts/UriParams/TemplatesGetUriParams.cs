using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using BelneTo.Rest.SurveyAPI.DataContracts.Models;

namespace BelneTo.Rest.SurveyAPI.DataContracts.UriParams
{
    /// <summary>
    /// Contains URI params for Get request for Templates
    /// </summary>
    [DataContract(Name = "templates-get-uri-params", Namespace = "survey")]
    [Serializable]
    public class TemplatesGetUriParams
    {
        /// <summary>
        /// Gets or sets the identifier of the template
        /// </summary>
        [DataMember(Name = "template-id", EmitDefaultValue = false)]
        public string TemplateId { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using BelneTo.Rest.SurveyAPI.DataContracts.Models;

namespace BelneTo.Rest.SurveyAPI.DataContracts.UriParams
{
    /// <summary>
    /// Template get list uri request params
    /// </summary>
    [DataContract(Name = "templates-get-list-uri-params", Namespace = "survey")]
    [Serializable]
    public class TemplatesGetListUriParams
    {
        /// <summary>
        /// Gets or sets page number requested for pagination
        /// </summary>
        [DataMember(Name = "page-number", EmitDefaultValue = true)]
        public int? PageNumber { get; set; }

        /// <summary>
        /// Gets or sets the sort order
        /// </summary>
        [DataMember(Name = "sort-type", EmitDefaultValue = false)]
        public string SortType { get; set; }
    }
}

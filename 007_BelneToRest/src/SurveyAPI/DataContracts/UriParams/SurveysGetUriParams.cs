using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using BelneTo.Rest.SurveyAPI.DataContracts.Models;

namespace BelneTo.Rest.SurveyAPI.DataContracts.UriParams
{
    /// <summary>
    /// Contains URI params for Get request for Surveys
    /// </summary>
    [DataContract(Name = "surveys-get-uri-params", Namespace = "survey")]
    [Serializable]
    public class SurveysGetUriParams
    {
        /// <summary>
        /// Gets or sets the identifier of the survey
        /// </summary>
        [DataMember(Name = "survey-id", EmitDefaultValue = false)]
        public string SurveyId { get; set; }
    }
}

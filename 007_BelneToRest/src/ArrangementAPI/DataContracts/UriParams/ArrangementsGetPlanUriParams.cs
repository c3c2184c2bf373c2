/*
 * Holds the arrangement number for the plan request and has no other members.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.UriParams
{
    [DataContract(Name = "arrangements-get-plan-uri-params", Namespace = "arrangement")]
    public class ArrangementsGetPlanUriParams
    {
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }
    }
}

/*
 * Holds only an arrangement number and is named for the conditions request. It has the same shape
 * as the get and plan parameter types.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.UriParams
{
    [DataContract(Name = "arrangements-get-conditions-uri-params", Namespace = "arrangement")]
    public class ArrangementsGetConditionsUriParams
    {
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }
    }
}

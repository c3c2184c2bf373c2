/*
 * Holds the single arrangement number that identifies one arrangement. The number is omitted from
 * the output when null.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.UriParams
{
    [DataContract(Name = "arrangements-get-uri-params", Namespace = "arrangement")]
    public class ArrangementsGetUriParams
    {
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }
    }
}

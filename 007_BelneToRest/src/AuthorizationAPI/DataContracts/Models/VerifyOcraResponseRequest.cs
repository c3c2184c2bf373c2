/*
 * Sends back a challenge id, as found on the Challenge contract, together with the response code
 * to check against it.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [DataContract(Name = "verify-ocra-response-request", Namespace = "authorization")]
    [XmlRoot(Namespace = "http://vendor.example/authorization")]
    public class VerifyOcraResponseRequest
    {
        [DataMember(Name = "challenge-id", EmitDefaultValue = false)]
        public string ChallengeId { get; set; }

        [DataMember(Name = "response-code", EmitDefaultValue = false)]
        public string ResponseCode { get; set; }
    }
}

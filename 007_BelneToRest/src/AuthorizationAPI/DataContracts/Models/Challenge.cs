/*
 * Pairs a challenge id with its challenge code. VerifyOcraResponseRequest sends the same id back
 * together with a response code, and both members are dropped when null.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [DataContract(Name = "challenge", Namespace = "authorization")]
    [XmlRoot(Namespace = "http://vendor.example/authorization")]
    public class Challenge
    {
        [DataMember(Name = "challenge-id", EmitDefaultValue = false)]
        public string ChallengeId { get; set; }

        [DataMember(Name = "challenge-code", EmitDefaultValue = false)]
        public string ChallengeCode { get; set; }
    }
}

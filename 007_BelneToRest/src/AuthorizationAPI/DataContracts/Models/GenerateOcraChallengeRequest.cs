/*
 * Carries the input for creating a challenge: a challenge mode, the signature data and the user
 * id. All three are strings and are omitted from the output when null.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [DataContract(Name = "generate-ocra-challenge-request", Namespace = "authorization")]
    [XmlRoot(Namespace = "http://vendor.example/authorization")]
    public class GenerateOcraChallengeRequest
    {
        [DataMember(Name = "challenge-mode", EmitDefaultValue = false)]
        public string ChallengeMode { get; set; }

        [DataMember(Name = "signature-data", EmitDefaultValue = false)]
        public string SignatureData { get; set; }

        [DataMember(Name = "user-id", EmitDefaultValue = false)]
        public string UserId { get; set; }
    }
}

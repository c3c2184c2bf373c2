/*
 * Carries per-call caller context as a data contract: access tokens, authentication and challenge
 * codes, customer and user identity, preferred culture, API address and a SkipJson flag. Members
 * have no explicit names, so they serialize under their property names.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Context
{
    [DataContract(Name = "client-invocation-context")]
    public class ClientInvocationContext
    {
        [DataMember]
        public string CustomerAccessToken { get; set; }

        [DataMember]
        public string ApplicationAccessToken { get; set; }

        [DataMember]
        public string AuthenticationCode { get; set; }

        [DataMember]
        public string ChallengeCode { get; set; }

        [DataMember]
        public string AuthorizationType { get; set; }

        [DataMember]
        public string AuthorizationMobile { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string UserSigningGroup { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string PreferredClientCulture { get; set; }

        [DataMember]
        public string APIUrl { get; set; }

        [DataMember]
        public string TokenId { get; set; }

        /// <summary>
        /// Unlike the string members, a missing value here deserializes to false rather than null.
        /// </summary>
        [DataMember]
        public bool SkipJson { get; set; }
    }
}

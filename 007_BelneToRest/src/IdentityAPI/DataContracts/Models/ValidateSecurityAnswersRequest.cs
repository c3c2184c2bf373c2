/*
 * Request wrapping a list of SecurityAnswer items to validate. A null list is omitted when
 * serialized, but an empty one is still written.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "validate-security-answers-request", Namespace = "identity")]
    public class ValidateSecurityAnswersRequest
    {
        [DataMember(Name = "answers", EmitDefaultValue = false)]
        public List<SecurityAnswer> Answers { get; set; }
    }
}

/*
 * Data contracts for an authorization failure: AuthorizationProblem extends Problem with a literal
 * and a list of AuthorizationError entries. Each entry carries a parameter, its type, a literal, a
 * message and details, each under the serialized name given in its DataMember attribute.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Problems
{
    [DataContract(Name = "authorization-error")]
    public class AuthorizationError
    {

        [DataMember(Name = "paramater")]
        public string Parameter { get; set; }

        [DataMember(Name = "paramater-type")]
        public string ParamaterType { get; set; }

        [DataMember(Name = "literal")]
        public string Literal { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "details")]
        public string Details { get; set; }
    }

    [DataContract(Name = "authorization-problem")]
    public class AuthorizationProblem : Problem
    {
        [DataMember(Name = "literal")]
        public string Literal { get; set; }

        [DataMember(Name = "errors")]
        public List<AuthorizationError> Errors { get; set; }
    }
}

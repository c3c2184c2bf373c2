/*
 * Problem carrying a list of validation errors, serialized as errors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Problems
{
    [DataContract(Name = "validation-problem")]
    public class ValidationProblem : Problem
    {
        [DataMember(Name = "errors")]
        public List<ValidationError> Errors { get; set; }
    }
}

/*
 * Business problem for a request that failed validation, with fixed type, title and details text
 * and the individual errors listed under validation-errors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Problems
{
    [DataContract(Name = "request-validation-problem")]
    public class RequestValidationProblem : BusinessProblem
    {
        public RequestValidationProblem(List<ProblemDescription> problemsDescription)
        {
            Type = "invalid-request";
            Title = "Supplied request is not valid";
            Details = "Request has one or more validation errors";
            // The list is stored as passed, not copied, and null is accepted.
            ValidationErrors = problemsDescription;
        }

        [DataMember(Name = "validation-errors")]
        public List<ProblemDescription> ValidationErrors { get; set; }
    }
}

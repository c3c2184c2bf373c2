using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Problems
{
    /// <summary>
    /// One problem found while validating a request, as listed by RequestValidationProblem.
    /// </summary>
    [DataContract(Name = "problem-description")]
    public class ProblemDescription
    {
    }
}

using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Problems
{
    /// <summary>
    /// One error of a ValidationProblem.
    /// </summary>
    [DataContract(Name = "validation-error")]
    public class ValidationError
    {
        [DataMember(Name = "message")]
        public string Message { get; set; }
    }
}

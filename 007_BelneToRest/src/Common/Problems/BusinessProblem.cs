using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace BelneTo.Rest.Common.Problems
{
    /// <summary>
    /// Class that defines the business problem problem.
    /// </summary>
    [DataContract(Name = "business-problem")]
    public class BusinessProblem : Problem
    {
        /// <summary>
        /// The problem name.
        /// </summary>
        [DataMember(Name = "problem")]
        public string Type { get; set; }

        /// <summary>
        /// The message.
        /// </summary>
        [DataMember(Name = "message")]
        public string Title { get; set; }

        /// <summary>
        /// Error details.
        /// </summary>
        [DataMember(Name = "details")]
        public string Details { get; set; }
    }
}

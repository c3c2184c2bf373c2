/*
 * Exception that also serves as a call outcome: a fault type plus the problem describing it.
 */
using System;
using BelneTo.Rest.Common.Exceptions.Enum;
using BelneTo.Rest.Common.Problems;

namespace BelneTo.Rest.Common.Exceptions
{
    public class ApiResult : Exception
    {
        /// <summary>
        /// A business problem's title is the exception's message.
        /// </summary>
        public ApiResult(FaultType faultType, Problem problem) : base((problem as BusinessProblem)?.Title)
        {
            // For a problem that is not a BusinessProblem the title is null, so Exception supplies
            // its default message.
            FaultType = faultType;
            Problem = problem;
        }

        public ApiResult()
        {
            FaultType = FaultType.None;
            Problem = new BusinessProblem();
        }

        public FaultType FaultType { get; set; }

        public Problem Problem { get; set; }

        /// <summary>
        /// Success depends only on FaultType, not on Problem.
        /// </summary>
        public bool Success => FaultType == FaultType.None;
    }
}

/*
 * Exception for a failed authorization, which can carry the AuthorizationResult describing why it
 * failed.
 */
using System;

namespace BelneTo.Rest.Common.Authorization.Exceptions
{
    public class AuthorizationFailureException : Exception
    {
        // C-tors ------------------------------------------------------------------

        public AuthorizationFailureException(string message)
            : base(message)
        {
        }

        public AuthorizationFailureException(string message, AuthorizationResult authorizationProblem)
            : base(message)
        {
            AuthorizationResult = authorizationProblem;
        }
		
        #region Public Properties
        /// <summary>
        /// Get-only and set only by the two-argument constructor, so it is null when the
        /// message-only constructor is used.
        /// </summary>
        public AuthorizationResult AuthorizationResult { get; }
        #endregion
    }
}

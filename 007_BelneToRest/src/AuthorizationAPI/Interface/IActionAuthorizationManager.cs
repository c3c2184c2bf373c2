/*
 * Declares two operations on action authorizations, each as a Task and blocking pair: evaluating
 * status details and starting authorizations. Both take the client operation context and a single
 * command object, and both return a List rather than a single result, so one command yields a
 * collection of entries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;

namespace BelneTo.Rest.AuthorizationAPI.Interface
{
    public interface IActionAuthorizationManager
    {
        /// <summary>
        /// Entries are typed as the AdditionalAuthorizationStatusDetailsBase base class, so the
        /// list may hold instances of derived detail types.
        /// </summary>
        Task<List<Common.Authorization.ActionAuthorization.AdditionalAuthorizationStatusDetailsBase>> EvaluateActionAuthorizationsStatusDetailsAsync(Common.Context.ClientOperationContext clientOperationContext, Common.Authorization.ActionAuthorization.EvaluateActionsAuthorizationsStatusDetailsCommand command);
        List<Common.Authorization.ActionAuthorization.AdditionalAuthorizationStatusDetailsBase> EvaluateActionAuthorizationsStatusDetails(Common.Context.ClientOperationContext clientOperationContext, Common.Authorization.ActionAuthorization.EvaluateActionsAuthorizationsStatusDetailsCommand command);

        /// <summary>
        /// Returns a list of initiation responses for the command; the interface does not tie the
        /// list's length to anything in the command.
        /// </summary>
        Task<List<Common.Authorization.ActionAuthorization.ActionAuthorizationInitiationResponse>> InitiateActionAuthorizationsAsync(Common.Context.ClientOperationContext clientOperationContext, Common.Authorization.ActionAuthorization.InitiateActionsAuthorizationsCommand command);
        List<Common.Authorization.ActionAuthorization.ActionAuthorizationInitiationResponse> InitiateActionAuthorizations(Common.Context.ClientOperationContext clientOperationContext, Common.Authorization.ActionAuthorization.InitiateActionsAuthorizationsCommand command);
    }
}

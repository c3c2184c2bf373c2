/*
 * Declares the OCRA operations as Task and blocking pairs: generating a challenge and verifying a
 * response. Both report only through the shared CommandResult rather than a domain model.
 */
using System.Threading.Tasks;
using authorizationModel = BelneTo.Rest.AuthorizationAPI.DataContracts.Models;
using Common = BelneTo.Rest.Common;

namespace BelneTo.Rest.AuthorizationAPI.Interface
{
    public interface IOCRAManager
    {
        /// <summary>
        /// Takes a GenerateOcraChallengeRequest; the outcome arrives only as a CommandResult.
        /// </summary>
        Task<Common.DataContracts.CommandResult> GenerateChallengeAsync(Common.Context.ClientOperationContext operationContext, authorizationModel.GenerateOcraChallengeRequest oCRAGenerateChallenge);
        Common.DataContracts.CommandResult GenerateChallenge(Common.Context.ClientOperationContext operationContext, authorizationModel.GenerateOcraChallengeRequest oCRAGenerateChallenge);

        /// <summary>
        /// Verification is a separate call with its own VerifyOcraResponseRequest, and the
        /// interface holds nothing that links it to an earlier GenerateChallenge call.
        /// </summary>
        Task<Common.DataContracts.CommandResult> VerifyResponseAsync(Common.Context.ClientOperationContext operationContext, authorizationModel.VerifyOcraResponseRequest oCRAVerifyResponse);
        Common.DataContracts.CommandResult VerifyResponse(Common.Context.ClientOperationContext operationContext, authorizationModel.VerifyOcraResponseRequest oCRAVerifyResponse);
    }
}

/*
 * Declares posting a beneficiary transfer object asynchronously, returning a CommandResult.
 */
using System.Threading.Tasks;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.DEM.Core
{
    public interface IBeneficiaryService :  IApplicationService
    {
        Task<CommandResult> PostBeneficaryAsync(BeneficiaryTransferObject source);
    }
}

using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ProfileAPI.DataContracts.Models;
using BelneTo.Rest.ProfileAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.ProfileAPI.Interface
{
    /// <summary>
    /// Handles profile API managerment requests.
    /// </summary>
    public interface IIndividualProfilesManager
    {
        /// <summary>
        /// Gets a IndividualProfile object using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="individualProfilesGetUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>IndividualProfile object</returns>
        Task<IndividualProfile> GetAsync(ClientOperationContext operationContext, IndividualProfilesGetUriParams individualProfilesGetUriParams, IncludeFields include, ExcludeFields trim);

        
        /// <summary>
        /// Gets a IndividualProfile object using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="individualProfilesGetUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>IndividualProfile object</returns>
        IndividualProfile Get(ClientOperationContext operationContext, IndividualProfilesGetUriParams individualProfilesGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}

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
    public interface IArrangementProfilesManager
    {
        /// <summary>
        /// Gets a ArrangementProfile object using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="arrangementProfilesGetUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>ArrangementProfile object</returns>
        Task<ArrangementProfile> GetAsync(ClientOperationContext operationContext, ArrangementProfilesGetUriParams arrangementProfilesGetUriParams, IncludeFields include, ExcludeFields trim);


        /// <summary>
        /// Gets a ArrangementProfile object using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="arrangementProfilesGetUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>ArrangementProfile object</returns>
        ArrangementProfile Get(ClientOperationContext operationContext, ArrangementProfilesGetUriParams arrangementProfilesGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}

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
    public interface IOrganizationProfilesManager
    {
        /// <summary>
        /// Gets a OrganizationProfile object using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="organizationProfilesGetUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>OrganizationProfile object</returns>
        Task<OrganizationProfile> GetAsync(ClientOperationContext operationContext, OrganizationProfilesGetUriParams organizationProfilesGetUriParams, IncludeFields include, ExcludeFields trim);


        /// <summary>
        /// Gets a OrganizationProfile object using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="organizationProfilesGetUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>OrganizationProfile object</returns>
        OrganizationProfile Get(ClientOperationContext operationContext, OrganizationProfilesGetUriParams organizationProfilesGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}

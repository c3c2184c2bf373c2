using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Logic for Authorized Activities end-point
    /// </summary>
    public interface IAuthorizedActivitiesManager
    {
        /// <summary>
        /// Gets a list of available activities for which the initiating user may create a payment or user profile creation where the transaction, to be created, would pay from an account and/or a card.
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Authorized Activities URI parameters</param>
        /// <returns>Returns a list of available activities for which the initiating user may create a payment or user profile creation where the transaction, to be created, would pay from an account and/or a card</returns>
        Task<List<Activity>> GetListAsync(ClientOperationContext operationContext,
                                            AuthorizedActivitiesGetListUriParams uriParams);

        /// <summary>
        /// Synchronous implementation of GetList methos
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Authorized Activities URI parameters</param>
        /// <returns>Returns a list of available activities for which the initiating user may create a payment or user profile creation where the transaction, to be created, would pay from an account and/or a card</returns>
        List<Activity> GetList(ClientOperationContext operationContext,
                                AuthorizedActivitiesGetListUriParams uriParams);
    }
}

using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlements card switches manager.
    /// </summary>
    public interface ICardSwitchesManager
    {
        /// <summary>
        /// Gets the access switches asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardSwitchesGetUriParams">The card switches get URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<List<AccessSwitch>> GetAsync(ClientOperationContext operationContext, CardSwitchesGetUriParams cardSwitchesGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the access switches.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardSwitchesGetUriParams">The card switches get URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        List<AccessSwitch> Get(ClientOperationContext operationContext, CardSwitchesGetUriParams cardSwitchesGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Sets access switches asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardSwitchesSetUriParams">The card switches set URI parameters.</param>
        /// <param name="cardSwitchesSet">The card switches set.</param>
        /// <returns></returns>
        Task<CommandResult> SetAsync(ClientOperationContext operationContext, CardSwitchesSetUriParams cardSwitchesSetUriParams, SetAccessSwitchCommand cardSwitchesSet);

        /// <summary>
        /// Sets access switches.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="cardSwitchesSetUriParams">The card switches set URI parameters.</param>
        /// <param name="cardSwitchesSet">The card switches set.</param>
        /// <returns></returns>
        CommandResult Set(ClientOperationContext operationContext, CardSwitchesSetUriParams cardSwitchesSetUriParams, SetAccessSwitchCommand cardSwitchesSet);
    }
}

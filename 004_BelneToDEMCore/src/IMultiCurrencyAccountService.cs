using System.Threading.Tasks;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.Common.Context;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Service abstraction for menaginig, updating and changing Multi currency account
    /// </summary>
    public interface IMultiCurrencyAccountService
    {
        /// <summary>
        /// Changes the shown currency of a multi-currency account.
        /// </summary>
        Task CurrencyChangeAsync(DataObject<Account> data);

    }
}

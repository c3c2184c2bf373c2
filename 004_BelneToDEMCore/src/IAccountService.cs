/*
 * Declares loading, renaming, image update and currency selection for accounts wrapped as
 * DataObject<Account>, on top of the multi-currency service it extends. The async calls report
 * success as bool and take optional onData callbacks; GetDataObject wraps a single Account, and
 * GetDefaultAccount returns one account for a scope string, optionally from a supplied list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.Core
{
    public interface IAccountService : IApplicationService, IMultiCurrencyAccountService
    {
        Task<bool> GetDataAsync(string accountNumber, DataObject<Account> data = null, System.Action<DataObject<Account>> onData = null);
        Task<bool> GetListAsync(List<string> accList = null, string code = null, System.Action<RangedObservableCollection<DataObject<Account>>> onData = null);
        Task<bool> UpdateAccountNickName(string accountName, string accountNumber);
        Task<bool> UpdateAccountImage(DataObject<Account> account);
        DataObject<Account> GetDataObject(Account account);
        Task<bool> SelectCurrencyAsync(DataObject<Account> data, string currency);
        DataObject<Account> GetDefaultAccount(string scope, RangedObservableCollection<DataObject<Account>> accounts = null);
    }
}

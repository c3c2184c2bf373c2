using BelneTo.DEM.Core;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    /// <summary>
    /// Display settings of the transaction details of one kind, looked up by Name.
    /// </summary>
    public interface ITransactionDisplaySettings : IDisplaySettingsProvider<Transaction>
    {
    }
}

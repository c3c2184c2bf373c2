/*
 * Holds exchange rate data with its list header and loads it for an optional date. It looks up a
 * single rate by currency or by code, and both the data and HasExchangeRatesData are settable.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using System;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface IExchangeRateService : IApplicationService
    {
        DataListObjectWithHeader<CurrencyRate, ExchangeRateList> ExchangeRatesData { get; set; }

        bool HasExchangeRatesData { get; set; }


        Task<bool> LoadExchangeRatesDataAsync(DateTime? dateTime = null);
        
        DataObject<CurrencyRate> GetRateByCurrency(string currency);

        DataObject<CurrencyRate> GetRateByCode(string code);
    }
}

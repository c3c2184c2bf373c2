/*
 * Fetches a currency exchange rate list from a REST API and reshapes it into a header plus a
 * collection of formatted rows for display, then answers lookups against that stored result.
 * LoadExchangeRatesDataAsync must run before either lookup: it reads an optional comma-separated
 * currency filter from configuration and picks the endpoint by login state. It then stores the
 * transformed list in ExchangeRatesData, which GetRateByCurrency and GetRateByCode search. Guests
 * get the latest cash list, while logged-in users get the forex list for a given date.
 */
namespace BelneTo.DEM.Foundation.Services
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using BelneTo.DEM.Core;
	using BelneTo.DEM.Core.Models;
	using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
	using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;

	public class ExchangeRateService : IExchangeRateService
	{
		protected readonly IApiClient client;
		protected readonly IConfiguration configuration;
		protected readonly ISessionState session;

		public DataListObjectWithHeader<CurrencyRate, ExchangeRateList> ExchangeRatesData { get; set; }

        public virtual DataObject<CurrencyRate> GetRateByCurrency(string currency)
        {
			// Before loading, ExchangeRatesData is null and this call throws. With no match it
			// returns null, and matching is exact and case-sensitive.
			return this.ExchangeRatesData.CollectionData.Where(t => t.Value.Currency == currency).FirstOrDefault();
        }
        public virtual DataObject<CurrencyRate> GetRateByCode(string code)
        {
            return this.ExchangeRatesData.CollectionData.Where(t => t.Value.Code == code).FirstOrDefault();
        }

        public bool HasExchangeRatesData { get; set; }

		public ExchangeRateService(IApiClient client, IConfiguration configuration, ISessionState session)
		{
			this.client = Guard.ArgumentNotNull(client, nameof(client));
			this.configuration = Guard.ArgumentNotNull(configuration, nameof(configuration));
			this.session = Guard.ArgumentNotNull(session, nameof(session));
		}

		public virtual async Task<bool> LoadExchangeRatesDataAsync(DateTime? dateTime = null)
		{
			List<string> currencies = null;
			if (!string.IsNullOrWhiteSpace(this.configuration.FactoryConfig_Exchange_Rate_Lists_Currencies))
			{
				// Entries are not trimmed, so "EUR, USD" yields "EUR" and " USD".
				currencies = new List<string>(this.configuration.FactoryConfig_Exchange_Rate_Lists_Currencies.Split(','));
			}

			// The flag is inverted on purpose: guests go to the latest endpoint, and logged-in
			// users go to the dated one.
			this.ExchangeRatesData = this.TransformExchangeRate(await this.GetExchangeRatesAsync(!this.session.UserIsLoggedIn, currencies, dateTime));

			// TransformExchangeRate returns an empty collection even for a null response, so the
			// result is false whenever no rate rows were produced.
			return this.ExchangeRatesData != null && this.ExchangeRatesData.CollectionData != null && this.ExchangeRatesData.CollectionData.Any();
		}

		protected virtual DataListObjectWithHeader<CurrencyRate, ExchangeRateList> TransformExchangeRate(ExchangeRateList data)
		{
			var dataSource = new DataListObjectWithHeader<CurrencyRate, ExchangeRateList>
			{
				Header = new DataObject<ExchangeRateList>(data),
				CollectionData = new RangedObservableCollection<DataObject<CurrencyRate>>()
			};

			var header = dataSource.Header;
			// The placeholder stays in place when the response or its Info is null.
			header["UpdateDate"] = Global.GetUnknowValue();

			// for guest user we don't want to display Fx by default
			header["ShowFxHistory"] = this.session.UserIsLoggedIn;

			if (data != null)
			{
				if (data.Info != null)
				{
					header["UpdateDate"] = data.Info.EffectiveFrom.FormatDate();
				}

				// format
				string format = this.configuration.FactoryConfig_Format_Currency_Exchange_String;

				foreach (var rate in data.Currencies)
				{
					// initialize some properties
					var item = new DataObject<CurrencyRate>(rate);
					item["BuyRate"] = rate.Buy.FormatAmount(format);
					item["SellRate"] = rate.Sell.FormatAmount(format);
					item["MiddleRate"] = rate.Mid.FormatAmount(format);
					// The image name comes from the upper-cased currency, for example "eur"
					// becomes "EUR.png".
					item["Image"] = rate.Currency.ToUpper() + ".png";
					dataSource.CollectionData.Add(item);
				}
			}

			return dataSource;
		}

		protected virtual async Task<ExchangeRateList> GetExchangeRatesAsync(bool latest = true, List<string> currencies = null, DateTime? dateTime = null)
		{
			if (latest)
			{
				return await this.GetExchangeRatesLatestAsync(currencies);
			}

			return await this.GetExchangeRatesByDateAsync(currencies, dateTime);
		}

		protected virtual async Task<ExchangeRateList> GetExchangeRatesByDateAsync(List<string> currencies = null, DateTime? dateTime = null)
		{
			if (dateTime == null)
			{
				// A missing date falls back to the current local time.
				dateTime = DateTime.Now;
			}

			var uriParams = new ExchangeRateListsGetForDateUriParams
			{
				ListKind = "forex",
				Currencies = currencies,
				Date = dateTime.Value
			};

			return (await this.client.GetAsync<ExchangeRateList, ExchangeRateListsGetForDateUriParams>(new RequestData<ExchangeRateListsGetForDateUriParams>("v1/exchange/lists/{list-kind}/{date}", uriParams))).Data;
		}

		protected virtual async Task<ExchangeRateList> GetExchangeRatesLatestAsync(List<string> currencies = null)
		{
			var uriParams = new ExchangeRateListsGetLatestUriParams
			{
				ListKind = "cash",
				Currencies = currencies
			};

			return (await this.client.GetAsync<ExchangeRateList, ExchangeRateListsGetLatestUriParams>(new RequestData<ExchangeRateListsGetLatestUriParams>("v1/exchange/lists/{list-kind}/latest", uriParams))).Data;
		}
	}
}

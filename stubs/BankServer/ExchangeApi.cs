// Stand-in for the bank's REST back end and identity server, which can't be had here: currency
// exchange (the rate list in force on a date, offers priced from the forex list in force, orders
// validated and executed between two of the customer's accounts, and the list of orders).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Currency = BelneTo.Rest.ExchangeAPI.DataContracts.Models.Currency;
using ExchangeOrder = BelneTo.Rest.ExchangeAPI.DataContracts.Models.ExchangeOrder;

namespace BankServer
{
    public static class ExchangeApi
    {
        public static void Map(RouteGroupBuilder open, RouteGroupBuilder user, Store store)
        {
            // The list in force on a date is the last one that took effect before that day ended.
            open.MapGet("v1/exchange/lists/{listKind}/{date}", (string listKind, DateTime date, HttpRequest request) =>
            {
                ExchangeRateList list = InForce(store, listKind, date.Date.AddDays(1));
                if (list == null)
                    return Results.NotFound();
                List<string> currencies = request.List("currencies");
                ExchangeRateList answer = Json.Clone(list);
                answer.Currencies = answer.Currencies.Where(c => currencies.Matches(c.Currency) || currencies.Matches(c.Code)).ToList();
                answer.Info.CurrencyCount = answer.Currencies.Count;
                return Json.Write(answer);
            });

            user.MapPost("v1/exchange/offers", async (HttpContext http) =>
            {
                RequestOfferCommand command = await Json.ReadAsync<RequestOfferCommand>(http.Request);
                return Priced(http, store, command?.DebitedAccount, command?.CreditedAccount, command?.ForeignCurrency, command?.Direction, (party, offer) =>
                {
                    lock (store.ExchangeOffers)
                        store.ExchangeOffers.Add(offer);
                    return Json.Write(offer);
                });
            });

            user.MapPost("v1/exchange/orders/validate", async (HttpContext http) =>
            {
                ValidateOrderRequest command = await Json.ReadAsync<ValidateOrderRequest>(http.Request);
                return Priced(http, store, command?.DebitedAccount, command?.CreditedAccount, command?.ForeignCurrency, command?.Direction,
                    (party, offer) => Funded(store, command.DebitedAccount, offer) ? Json.Write(new CommandResult()) : NotFunded());
            });

            // The order is executed at once at the rate of the offer it names (a fresh price when
            // it names none or an expired one).
            user.MapPost("v1/exchange/orders", async (HttpContext http) =>
            {
                InitiateOrderCommand command = await Json.ReadAsync<InitiateOrderCommand>(http.Request);
                return Priced(http, store, command?.DebitedAccount, command?.CreditedAccount, command?.ForeignCurrency, command?.Direction, (party, fresh) =>
                {
                    Offer offer;
                    lock (store.ExchangeOffers)
                        offer = store.ExchangeOffers.FirstOrDefault(o => o.OfferId == command.OfferId && o.CustomerId == party && o.ValidUntill >= DateTime.Now
                            && o.ForeignCurrency == fresh.ForeignCurrency && o.Amount == fresh.Amount && o.Direction == fresh.Direction
                            && o.FromCurrency.Code == fresh.FromCurrency.Code && o.ToCurrency.Code == fresh.ToCurrency.Code) ?? fresh;
                    lock (store)
                    {
                        if (!Funded(store, command.DebitedAccount, offer))
                            return NotFunded();
                        var order = new ExchangeOrder
                        {
                            OrderId = "X-" + (store.ExchangeOrders.Count + 1).ToString("D6"),
                            CustomerId = party,
                            DebitedAccount = command.DebitedAccount,
                            CreditedAccount = command.CreditedAccount,
                            ForeignCurrency = command.ForeignCurrency,
                            FromCurrency = offer.FromCurrency,
                            ToCurrency = offer.ToCurrency,
                            Rate = offer.Rate,
                            Direction = offer.Direction,
                            OfferId = offer.OfferId,
                            Status = "executed",
                            StatusDate = DateTime.Now,
                            Originated = DateTime.Now,
                            ValueDate = DateTime.Today,
                            ExchangeFee = offer.ExchangeFee
                        };
                        string description = "Exchange " + order.FromCurrency.Code + " to " + order.ToCurrency.Code;
                        var booked = new List<Transaction>
                        {
                            PaymentApi.Book(store, order.OrderId, order.DebitedAccount, "d", order.FromCurrency.Amount, description, "fcx"),
                            PaymentApi.Book(store, order.OrderId, order.CreditedAccount, "c", order.ToCurrency.Amount, description, "fcx")
                        };
                        if (order.ExchangeFee.Amount > 0)
                            booked.Add(PaymentApi.Book(store, order.OrderId + "-fee", order.DebitedAccount, "d", order.ExchangeFee.Amount, "Exchange fee " + order.OrderId, "fcx"));
                        foreach (Transaction transaction in booked)
                            transaction.Exchange = Json.Read<BelneTo.Rest.AccountDataAPI.DataContracts.Models.ExchangeOrder>(Newtonsoft.Json.JsonConvert.SerializeObject(order, Json.Settings));
                        store.ExchangeOrders.Add(order);
                        return Json.Write(new CommandResult { Id = order.OrderId, CreatedRecordStatus = order.Status }, StatusCodes.Status201Created);
                    }
                });
            });

            // Dates are whole days of the status date; amounts bound the foreign amount.
            user.MapGet("v1/exchange/orders", (HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                HttpRequest request = http.Request;
                List<string> statuses = request.List("statuses"), currencies = request.List("currencies"), directions = request.List("directions"),
                    fromCurrencies = request.List("from-currencies"), toCurrencies = request.List("to-currencies");
                DateTime? from = request.Date("from-date"), to = request.Date("to-date");
                decimal? low = request.Amount("from-amount"), high = request.Amount("to-amount");
                string credited = request.Query["credited-account"], debited = request.Query["debited-account"];
                List<ExchangeOrder> orders;
                lock (store)
                    orders = store.ExchangeOrders.Where(o => o.CustomerId == party && statuses.Matches(o.Status) && directions.Matches(o.Direction)
                        && currencies.Matches(o.ForeignCurrency?.Code) && fromCurrencies.Matches(o.FromCurrency?.Code) && toCurrencies.Matches(o.ToCurrency?.Code)
                        && (credited == null || o.CreditedAccount == credited) && (debited == null || o.DebitedAccount == debited)
                        && (from == null || o.StatusDate >= from.Value.Date) && (to == null || o.StatusDate < to.Value.Date.AddDays(1))
                        && (low == null || o.ForeignCurrency?.Amount >= low) && (high == null || o.ForeignCurrency?.Amount <= high)).ToList();
                var list = new ExchangeOrderList();
                list.Orders = request.Page(list, orders, new Dictionary<string, Func<ExchangeOrder, object>>
                {
                    ["status-date"] = o => o.StatusDate,
                    ["value-date"] = o => o.ValueDate,
                    ["status"] = o => o.Status
                });
                return Json.Write(list);
            }));
        }

        private static ExchangeRateList InForce(Store store, string listKind, DateTime before)
        {
            return store.ExchangeRateLists.Where(l => l.Info.ListKind == listKind && l.Info.EffectiveFrom < before)
                .OrderByDescending(l => l.Info.EffectiveFrom).FirstOrDefault();
        }

        /// <summary>
        /// Prices an exchange between two of the acting party's accounts from the forex list in force:
        /// the bank buys the debited currency at its buy rate and sells the credited one at its sell
        /// rate, the local currency (the one the list has no rate for) counting 1. The foreign amount
        /// is in one of the two accounts' currencies; the fee is a share of the debited amount.
        /// </summary>
        private static IResult Priced(HttpContext http, Store store, string debited, string credited, Currency foreign, string direction, Func<string, Offer, IResult> answer)
        {
            return CustomerApi.ForActingParty(http, store, party =>
            {
                Account from = store.Accounts.FirstOrDefault(a => a.AccountNumber == debited && store.HoldsAccount(party, a.AccountNumber));
                Account to = store.Accounts.FirstOrDefault(a => a.AccountNumber == credited && store.HoldsAccount(party, a.AccountNumber));
                if (from == null || to == null || from == to)
                    return Json.Problem("invalid-accounts", "Invalid accounts", "Choose two different accounts of yours.");
                if (foreign == null || foreign.Amount <= 0)
                    return Json.Problem("invalid-amount", "Invalid amount", "The amount must be greater than zero.");
                ExchangeRateList list = InForce(store, "forex", DateTime.Now);
                decimal? buy = Price(store, list, from.Currency, r => r.Buy), sell = Price(store, list, to.Currency, r => r.Sell);
                if (from.Currency == to.Currency || buy == null || sell == null || (foreign.Code != from.Currency && foreign.Code != to.Currency))
                    return Json.Problem("currency-not-exchanged", "Currency not exchanged", "These currencies are not exchanged between these accounts.");
                bool debitedIsForeign = foreign.Code == from.Currency;
                decimal rate = debitedIsForeign ? buy.Value / sell.Value : sell.Value / buy.Value;
                decimal other = Math.Round(foreign.Amount * rate, 2, MidpointRounding.AwayFromZero);
                decimal debitAmount = debitedIsForeign ? foreign.Amount : other;
                return answer(party, new Offer
                {
                    OfferId = Guid.NewGuid().ToString("N"),
                    CustomerId = party,
                    ValidUntill = DateTime.Now.AddMinutes(10),
                    Direction = direction,
                    ForeignCurrency = foreign.Code,
                    FromCurrency = new Currency { Code = from.Currency, Amount = debitAmount },
                    ToCurrency = new Currency { Code = to.Currency, Amount = debitedIsForeign ? other : foreign.Amount },
                    Rate = Math.Round(rate, 6),
                    Amount = foreign.Amount,
                    LocalAmount = Math.Round(foreign.Amount * (debitedIsForeign ? buy.Value : sell.Value), 2, MidpointRounding.AwayFromZero),
                    ExchangeFee = new Currency { Code = from.Currency, Amount = Math.Round(debitAmount * store.ExchangeFeeRate, 2, MidpointRounding.AwayFromZero) }
                });
            });
        }

        /// <summary>
        /// The price of one unit of the currency in the local currency: 1 for the local currency
        /// itself, null for a currency the list does not hold.
        /// </summary>
        private static decimal? Price(Store store, ExchangeRateList list, string currency, Func<CurrencyRate, decimal?> side)
        {
            if (currency == store.LocalCurrency)
                return 1;
            CurrencyRate rate = list?.Currencies.FirstOrDefault(c => c.Currency == currency);
            return rate == null ? null : side(rate) / (rate.Unit ?? 1);
        }

        /// <summary>
        /// Whether the debited account's available balance covers the debited amount and the fee.
        /// </summary>
        private static bool Funded(Store store, string accountNumber, Offer offer)
        {
            lock (store)
                return store.Accounts.First(a => a.AccountNumber == accountNumber).Balances?.FirstOrDefault(b => b.BalanceKind == "available")?.Amount
                    >= offer.FromCurrency.Amount + offer.ExchangeFee.Amount;
        }

        private static IResult NotFunded()
        {
            return Json.Problem("insufficient-funds", "Insufficient funds", "The debited account does not cover the amount and the fee.");
        }
    }
}

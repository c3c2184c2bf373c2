// Stand-in for the bank's REST back end and identity server, which can't be had here: a card's
// limits and usage switches, its orders (blockade, replacement, PIN change) with their reason
// lists, the fee of a service, the address lookups and the registration of a contact point.
using System;
using System.Collections.Generic;
using System.Linq;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.OrderAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using Currency = BelneTo.Rest.OfferAPI.DataContracts.Models.Currency;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace BankServer
{
    public static class CardApi
    {
        public static void Map(RouteGroupBuilder user, Store store)
        {
            user.MapGet("v1/entitlements/card-access/{cardNumber}/limits", (string cardNumber, HttpContext http) =>
                ForCard(http, store, cardNumber, card => Json.Write(store.CardLimits.GetValueOrDefault(cardNumber) ?? new List<Limit>())));

            // The new amount, count and currency of one limit; what is left is the new amount less
            // what was used.
            user.MapPost("v1/entitlements/card-access/{cardNumber}/limits", async (string cardNumber, HttpContext http) =>
            {
                SetLimitCommand command = await Json.ReadAsync<SetLimitCommand>(http.Request);
                return ForCard(http, store, cardNumber, card =>
                {
                    Limit limit = store.CardLimits.GetValueOrDefault(cardNumber)?.FirstOrDefault(l => l.LimitId == command?.LimitId);
                    if (limit == null || command.LimitValue == null)
                        return limit == null ? Results.NotFound() : Results.BadRequest();
                    limit.Condition.Amount = command.LimitValue.Amount;
                    limit.Condition.Count = command.LimitValue.Count;
                    limit.Condition.Currency = command.LimitValue.Currency ?? limit.Condition.Currency;
                    limit.Usage ??= new LimitUsage();
                    limit.Usage.RemainingAmount = Math.Max(0, (command.LimitValue.Amount ?? 0) - (limit.Usage.UsedAmount ?? 0));
                    limit.Usage.RemainingCount = Math.Max(0, (command.LimitValue.Count ?? 0) - (limit.Usage.UsedCount ?? 0));
                    return Json.Write(new CommandResult { Id = limit.LimitId });
                });
            });

            user.MapGet("v1/entitlements/card-access/{cardNumber}/switches", (string cardNumber, HttpContext http) =>
                ForCard(http, store, cardNumber, card => Json.Write(store.CardSwitches.GetValueOrDefault(cardNumber) ?? new List<AccessSwitch>())));

            user.MapPost("v1/entitlements/card-access/{cardNumber}/switches", async (string cardNumber, HttpContext http) =>
            {
                SetAccessSwitchCommand command = await Json.ReadAsync<SetAccessSwitchCommand>(http.Request);
                return ForCard(http, store, cardNumber, card =>
                {
                    if (string.IsNullOrEmpty(command?.SwitchKind) || (command.SwitchState != "on" && command.SwitchState != "off"))
                        return Results.BadRequest();
                    lock (store.CardSwitches)
                    {
                        List<AccessSwitch> switches = store.CardSwitches.TryGetValue(cardNumber, out List<AccessSwitch> list) ? list : store.CardSwitches[cardNumber] = new List<AccessSwitch>();
                        switches.RemoveAll(s => s.SwitchKind == command.SwitchKind);
                        switches.Add(new AccessSwitch { SwitchKind = command.SwitchKind, SwitchState = command.SwitchState });
                    }
                    return Json.Write(new CommandResult { Id = cardNumber + "/" + command.SwitchKind });
                });
            });

            user.MapGet("v1/order/classifications/{name}", (string name) =>
                store.Classifications.TryGetValue(name, out var codes) ? Json.Write(codes) : Results.NotFound());

            // A blockade blocks the card at once; the delivery of a new card for a permanent one
            // goes to the address the app registered before.
            user.MapPost("v1/order/orders/card-blockades", async (HttpContext http) =>
            {
                InitiateCardBlockadeCommand command = await Json.ReadAsync<InitiateCardBlockadeCommand>(http.Request);
                return ForCard(http, store, command?.CardId, card =>
                {
                    if (card.CardStatus != "valid" && !command.IsPermanentBlockade)
                        return Results.Conflict();
                    card.CardStatus = "blocked";
                    return Order(store, command.IsPermanentBlockade ? "permanent-blockade" : "temporary-blockade", card, command.BlockadeReason, command.Description);
                });
            });

            user.MapPost("v1/order/orders/card-replacements", async (HttpContext http) =>
            {
                RequestCardReplacementCommand command = await Json.ReadAsync<RequestCardReplacementCommand>(http.Request);
                return ForCard(http, store, command?.CardId, card => Order(store, "replacement", card, command.ReplacementReason, command.Description));
            });

            // A PIN is four digits.
            user.MapPost("v1/device/payment-cards/{cardNumber}/pin", async (string cardNumber, HttpContext http) =>
            {
                SetPaymentCardPinCommand command = await Json.ReadAsync<SetPaymentCardPinCommand>(http.Request);
                return ForCard(http, store, cardNumber, card => command?.NewPin?.Length != 4 || !command.NewPin.All(char.IsDigit)
                    ? Results.BadRequest()
                    : Order(store, "pin-change", card, null, null));
            });

            // The fee of the service on the product of the customer's arrangement.
            user.MapPost("v1/offer/calculations/service-fee", async (HttpContext http) =>
            {
                ServiceFeeRequest request = await Json.ReadAsync<ServiceFeeRequest>(http.Request);
                string party = http.ActingParty(store);
                Arrangement arrangement = store.ArrangementsOf(party).FirstOrDefault(a => a.ArrangementNumber == request?.ArrangementNumber);
                ServiceFee fee = store.ServiceFees.FirstOrDefault(f => f.ServiceCode == request?.ServiceCode && f.ProductCode == arrangement?.ProductCode);
                if (party == null)
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (fee == null)
                    return Results.NotFound();
                return Json.Write(new ServiceFeeCalculation
                {
                    FeeAmount = new Currency { Amount = fee.Amount, Code = fee.Currency }
                });
            });

            user.MapGet("v1/location/administrative-divisions", (HttpRequest request) =>
            {
                string country = request.Query["Country"], name = request.Query["Name"];
                var list = new AdministrativeDivisionList();
                list.Items = request.Page(list, store.AdministrativeDivisions.Where(d => (country == null || d.Country == country) && Starts(d.Name, name)),
                    new Dictionary<string, Func<AdministrativeDivision, object>> { ["name"] = d => d.Name });
                return Json.Write(list);
            });

            user.MapGet("v1/location/places", (HttpRequest request) =>
            {
                string division = request.Query["AdministrativeDivisionCode"], name = request.Query["Place"];
                var list = new PlaceList();
                list.Items = request.Page(list, store.Places.Where(p => (string.IsNullOrEmpty(division) || p.AdministrativeDivisionCode == division) && Starts(p.Name, name)),
                    new Dictionary<string, Func<Place, object>> { ["name"] = p => p.Name });
                return Json.Write(list);
            });

            // The streets of a place, or the one street of a code with its house numbers.
            user.MapGet("v1/location/streets", (HttpRequest request) =>
            {
                string placeCode = request.Query["place-code"], streetCode = request.Query["street-code"];
                if (streetCode != null)
                {
                    Street street = store.Streets.FirstOrDefault(s => s.StreetCode == streetCode);
                    return street == null ? Results.NotFound() : Json.Write(street);
                }
                string placeName = store.Places.FirstOrDefault(p => p.PlaceCode == placeCode)?.Name;
                var list = new StreetList();
                list.Items = request.Page(list, store.Streets.Where(s => placeCode == null || s.PlaceName == placeName),
                    new Dictionary<string, Func<Street, object>> { ["name"] = s => s.Name });
                return Json.Write(list);
            });

            // Registers the contact point, or modifies the party's one of the same id.
            user.MapPost("v1/party/parties/{partyNumber}/contact-points", async (string partyNumber, HttpContext http) =>
            {
                RegisterContactPointCommand command = await Json.ReadAsync<RegisterContactPointCommand>(http.Request);
                Party party = store.Party(partyNumber);
                if (!store.PartiesOf(http.Login().User).Contains(partyNumber) || party == null)
                    return party == null ? Results.NotFound() : Results.StatusCode(StatusCodes.Status403Forbidden);
                ContactPoint point = command?.ContactPoint;
                if (point?.Method == null)
                    return Results.BadRequest();
                lock (party)
                {
                    party.ContactPoints ??= new List<ContactPoint>();
                    string id = point.Id ?? http.Request.Query["id"];
                    int index = party.ContactPoints.FindIndex(c => c.Id == id);
                    if (id != null && index < 0)
                        return Results.NotFound();
                    point.Id = id ?? "cp-" + partyNumber + "-" + (party.ContactPoints.Count + 1);
                    if (index < 0)
                        party.ContactPoints.Add(point);
                    else
                        party.ContactPoints[index] = point;
                    return Json.Write(new CommandResult { Id = point.Id }, index < 0 ? StatusCodes.Status201Created : StatusCodes.Status200OK);
                }
            });
        }

        private static bool Starts(string value, string prefix)
        {
            return string.IsNullOrEmpty(prefix) || value?.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) == true;
        }

        private static IResult Order(Store store, string kind, PaymentCard card, string reason, string description)
        {
            var order = new CardOrder { Kind = kind, CardNumber = card.CardNumber, Reason = reason, Description = description, Created = DateTime.Now };
            lock (store.CardOrders)
            {
                order.Id = "CO-" + (store.CardOrders.Count + 1);
                store.CardOrders.Add(order);
            }
            return Json.Write(new CommandResult { Id = order.Id, CreatedRecordStatus = "accepted" }, StatusCodes.Status201Created);
        }

        /// <summary>
        /// Answers about a card the acting party holds; 404 for any other card.
        /// </summary>
        private static IResult ForCard(HttpContext http, Store store, string cardNumber, Func<PaymentCard, IResult> answer)
        {
            string party = http.ActingParty(store);
            if (party == null)
                return Results.StatusCode(StatusCodes.Status403Forbidden);
            PaymentCard card = store.IssuedDevices.OfType<PaymentCard>().FirstOrDefault(c => c.CardNumber == cardNumber && c.HolderId == party);
            return card == null ? Results.NotFound() : answer(card);
        }
    }
}

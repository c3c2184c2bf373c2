// Stand-in for the bank's REST back end and identity server, which can't be had here: the content
// repository's folders and uploads (served back by the content GET of CatalogApi), the customers'
// own and the bank's public beneficiaries, standing orders and direct debits (bill presentment).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ContentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using ContentDocument = BelneTo.Rest.ContentAPI.DataContracts.Models.Document;

namespace BankServer
{
    public static class PaymentOrderApi
    {
        public static void Map(RouteGroupBuilder user, Store store)
        {
            MapContent(user, store);
            MapBeneficiaries(user, store);
            MapStandingOrders(user, store);
            MapDirectDebits(user, store);
        }

        private static void MapContent(RouteGroupBuilder user, Store store)
        {
            user.MapPost("v1/content/{repository}/folders", async (string repository, HttpContext http) =>
            {
                CreateFolderCommand command = await Json.ReadAsync<CreateFolderCommand>(http.Request);
                string party = http.ActingParty(store);
                if (party == null || command?.NewFolder == null)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.BadRequest();
                Folder folder = command.NewFolder;
                folder.ContentItemId = Guid.NewGuid().ToString("N");
                folder.CreatedOn = DateTime.Now;
                folder.CreatedBy = party;
                lock (store.Folders)
                    store.Folders.Add(folder);
                return Json.Write(new CommandResult { Id = folder.ContentItemId }, StatusCodes.Status201Created);
            });

            // The form's one file becomes a document of the uploader in the repository's documents
            // folder, where the content GET serves it; its part name is "purpose:case-number".
            user.MapPost("v1/content/{repository}/folders/{folderId}", async (string repository, string folderId, HttpContext http) =>
            {
                string party = http.ActingParty(store);
                Folder folder;
                lock (store.Folders)
                    folder = store.Folders.FirstOrDefault(f => f.ContentItemId == folderId && f.CreatedBy == party);
                if (party == null || folder == null)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.NotFound();
                IFormFile file = http.Request.HasFormContentType ? (await http.Request.ReadFormAsync()).Files.FirstOrDefault() : null;
                if (file == null)
                    return Results.BadRequest();
                var bytes = new MemoryStream();
                await file.CopyToAsync(bytes);
                string[] filing = (file.Name ?? "").Split(':');
                var document = new Document
                {
                    Repository = repository,
                    Folder = "documents",
                    Id = Guid.NewGuid().ToString("N"),
                    Owner = party,
                    ContentType = string.IsNullOrEmpty(file.ContentType) ? MediaType(file.FileName) : file.ContentType,
                    Content = bytes.ToArray()
                };
                lock (store.Documents)
                    store.Documents.Add(document);
                return Json.Write(new ContentDocument
                {
                    ContentItemId = document.Id,
                    Name = file.FileName,
                    Path = folder.Path,
                    CreatedOn = DateTime.Now,
                    CreatedBy = party,
                    MediaType = document.ContentType,
                    FilingPurpose = filing[0],
                    FilingCaseNumber = filing.Length > 1 ? filing[1] : null,
                    Size = document.Content.Length
                }, StatusCodes.Status201Created);
            });
        }

        private static string MediaType(string fileName)
        {
            switch (Path.GetExtension(fileName ?? "").ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".pdf": return "application/pdf";
                default: return "application/octet-stream";
            }
        }

        private static void MapBeneficiaries(RouteGroupBuilder user, Store store)
        {
            user.MapGet("v1/payment/personal-beneficiaries", (HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                lock (store.PersonalBeneficiaries)
                    return Beneficiaries(http.Request, Personal(store, party));
            }));

            user.MapGet("v1/payment/public-beneficiaries", (HttpContext http) => Beneficiaries(http.Request, store.PublicBeneficiaries));

            user.MapPost("v1/payment/personal-beneficiaries", async (HttpContext http) =>
            {
                Beneficiary beneficiary = await Json.ReadAsync<Beneficiary>(http.Request);
                string party = http.ActingParty(store);
                if (party == null || string.IsNullOrWhiteSpace(beneficiary?.Name) || beneficiary.Accounts?.Any(a => !string.IsNullOrWhiteSpace(a.AccountNumber)) != true)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.BadRequest();
                lock (store.PersonalBeneficiaries)
                {
                    beneficiary.BeneficiaryId = "B-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                    Personal(store, party).Add(beneficiary);
                }
                return Json.Write(new CommandResult { Id = beneficiary.BeneficiaryId }, StatusCodes.Status201Created);
            });

            // What the command leaves out stays as it was.
            user.MapPut("v1/payment/personal-beneficiaries/{beneficiaryId}", async (string beneficiaryId, HttpContext http) =>
            {
                ModifyBeneficiaryCommand command = await Json.ReadAsync<ModifyBeneficiaryCommand>(http.Request);
                string party = http.ActingParty(store);
                lock (store.PersonalBeneficiaries)
                {
                    Beneficiary beneficiary = party == null ? null : Personal(store, party).FirstOrDefault(b => b.BeneficiaryId == beneficiaryId);
                    if (beneficiary == null || command == null)
                        return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : beneficiary == null ? Results.NotFound() : Results.BadRequest();
                    beneficiary.Name = command.Name ?? beneficiary.Name;
                    beneficiary.Nickname = command.Nickname ?? beneficiary.Nickname;
                    beneficiary.Address = command.Address ?? beneficiary.Address;
                    beneficiary.ImageUrl = command.ImageUrl ?? beneficiary.ImageUrl;
                    beneficiary.IsTrusted = command.IsTrusted;
                    beneficiary.Accounts = command.Accounts ?? beneficiary.Accounts;
                    beneficiary.Identifiers = command.Identifiers ?? beneficiary.Identifiers;
                    return Json.Write(new CommandResult { Id = beneficiaryId });
                }
            });

            user.MapDelete("v1/payment/personal-beneficiaries/{beneficiaryId}", (string beneficiaryId, HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                lock (store.PersonalBeneficiaries)
                {
                    return Personal(store, party).RemoveAll(b => b.BeneficiaryId == beneficiaryId) == 0
                        ? Results.NotFound() : Json.Write(new CommandResult { Id = beneficiaryId });
                }
            }));
        }

        private static void MapStandingOrders(RouteGroupBuilder user, Store store)
        {
            user.MapGet("v1/payment/standing-orders", (HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                HttpRequest request = http.Request;
                List<string> statuses = request.List("statuses");
                string debtor = request.Query["debtor-account"], creditor = request.Query["creditor-account"], type = request.Query["order-type"],
                    currency = request.Query["currency-code"], reference = request.Query["reference"], option = request.Query["execution-option"];
                decimal? low = request.Amount("amount-low"), high = request.Amount("amount-high");
                var list = new StandingOrderList();
                lock (store.StandingOrders)
                    list.Items = request.Page(list, store.StandingOrders.Where(o => o.CustomerNumber == party && statuses.Matches(o.Status)
                        && (string.IsNullOrEmpty(debtor) || (o.InstructionDetails as BalanceTransfer)?.DebtorAccount == debtor)
                        && (string.IsNullOrEmpty(creditor) || (o.InstructionDetails as BalanceTransfer)?.CreditorAccount == creditor)
                        && (string.IsNullOrEmpty(type) || o.StandingOrderType == type) && (string.IsNullOrEmpty(option) || o.ExecutionOption == option)
                        && (string.IsNullOrEmpty(currency) || o.DebitedAmount?.Code == currency)
                        && (string.IsNullOrEmpty(reference) || (o.InstructionDetails as BalanceTransfer)?.TransferReference == reference)
                        && (low == null || o.DebitedAmount?.Amount >= low) && (high == null || o.DebitedAmount?.Amount <= high)).ToList(),
                        new Dictionary<string, Func<StandingOrder, object>> { ["next-execution"] = o => o.NextExecution, ["nickname"] = o => o.Nickname });
                return Json.Write(list);
            }));

            user.MapPost("v1/payment/standing-orders/{orderNumber}/cancel", (string orderNumber, HttpContext http) =>
                ForOrder(http, store, orderNumber, order => order.Status = "canceled"));

            // Skipping moves the next execution one period on.
            user.MapPost("v1/payment/standing-orders/{orderNumber}/skip", (string orderNumber, HttpContext http) =>
                ForOrder(http, store, orderNumber, order => order.NextExecution = After(order.NextExecution ?? DateTime.Today, order.Period)));

            user.MapPut("v1/payment/standing-orders/{orderNumber}/nickname", async (string orderNumber, HttpContext http) =>
            {
                SetStandingOrderNicknameCommand command = await Json.ReadAsync<SetStandingOrderNicknameCommand>(http.Request);
                return string.IsNullOrWhiteSpace(command?.Nickname) ? Results.BadRequest()
                    : ForOrder(http, store, orderNumber, order => order.Nickname = command.Nickname);
            });

            user.MapPost("v1/payment/standing-orders/validate", async (HttpContext http) =>
            {
                InitiateStandingOrderCommand command = await Json.ReadAsync<InitiateStandingOrderCommand>(http.Request);
                string party = http.ActingParty(store);
                string problem = party == null ? null : Problem(store, party, command, false);
                return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden)
                    : problem != null ? Json.Invalid(problem)
                    : Json.Write(new CommandResult { Id = "valid" });
            });

            user.MapPost("v1/payment/standing-orders", async (HttpContext http) =>
            {
                InitiateStandingOrderCommand command = await Json.ReadAsync<InitiateStandingOrderCommand>(http.Request);
                string party = http.ActingParty(store);
                string problem = party == null ? null : Problem(store, party, command, true);
                if (party == null || problem != null)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Json.Invalid(problem);
                var transfer = (BalanceTransfer)command.InstructionDetails;
                var order = new StandingOrder
                {
                    OrderNumber = "SO-" + Guid.NewGuid().ToString("N").Substring(0, 8),
                    StandingOrderType = command.StandingOrderType ?? command.ProductCode,
                    ExecutionOption = command.ExecutionOption,
                    DayOfMonth = command.DayOfMonth,
                    Nickname = command.Nickname,
                    CustomerNumber = party,
                    CustomerName = store.Party(party)?.ContactName,
                    InstructionDetails = transfer,
                    DebitedAmount = transfer.InstructedAmount,
                    FirstExecution = command.FirstExecution ?? command.ActiveFrom,
                    NextExecution = command.FirstExecution ?? command.ActiveFrom,
                    Period = command.Period,
                    ActiveFrom = command.ActiveFrom,
                    ActiveUntil = command.ActiveUntil,
                    Status = "active"
                };
                lock (store.StandingOrders)
                    store.StandingOrders.Add(order);
                return Json.Write(new CommandResult { Id = order.OrderNumber, CreatedRecordStatus = order.Status }, StatusCodes.Status201Created);
            });
        }

        /// <summary>
        /// Why the bank would not take the standing order, or null when it would: it debits an
        /// account of the party, another account, a positive amount, every so often. A check before
        /// the order is placed may leave out the transfer; the order itself must carry one.
        /// </summary>
        private static string Problem(Store store, string party, InitiateStandingOrderCommand command, bool placing)
        {
            var transfer = command?.InstructionDetails as BalanceTransfer;
            if (command == null || transfer == null && (placing || command.InstructionDetails != null))
                return "The standing order has no transfer.";
            if (transfer != null && !store.HoldsAccount(party, transfer.DebtorAccount))
                return "The debited account is not yours.";
            if (transfer != null && (string.IsNullOrWhiteSpace(transfer.CreditorAccount) || transfer.CreditorAccount == transfer.DebtorAccount))
                return "The credited account must be another account.";
            if (transfer != null && (transfer.InstructedAmount?.Amount == null || transfer.InstructedAmount.Amount <= 0))
                return "The amount must be greater than zero.";
            return After(DateTime.Today, command.Period) > DateTime.Today ? null : "The period is not valid.";
        }

        private static IResult ForOrder(HttpContext http, Store store, string orderNumber, Action<StandingOrder> change)
        {
            string party = http.ActingParty(store);
            lock (store.StandingOrders)
            {
                StandingOrder order = store.StandingOrders.FirstOrDefault(o => o.OrderNumber == orderNumber && o.CustomerNumber == party);
                if (order == null)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.NotFound();
                change(order);
                return Json.Write(new CommandResult { Id = orderNumber, CreatedRecordStatus = order.Status });
            }
        }

        /// <summary>
        /// The date one period (such as "P1M", "P2W", "P1Q") after the given one; the same date
        /// when the period can't be read.
        /// </summary>
        private static DateTime After(DateTime date, string period)
        {
            int count = int.TryParse(new string((period ?? "").Where(char.IsDigit).ToArray()), out int n) ? n : 1;
            switch ((period ?? "").LastOrDefault(char.IsLetter))
            {
                case 'D': return date.AddDays(count);
                case 'W': return date.AddDays(7 * count);
                case 'M': return date.AddMonths(count);
                case 'Q': return date.AddMonths(3 * count);
                case 'B': return date.AddMonths(6 * count);
                case 'Y': return date.AddYears(count);
                default: return date;
            }
        }

        private static void MapDirectDebits(RouteGroupBuilder user, Store store)
        {
            // The issuer-name filter matches part of the name of the subscription's issuer.
            user.MapGet("v1/bill-presentment/me/subscriptions", (HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                HttpRequest request = http.Request;
                List<string> statuses = request.List("statuses"), mandates = request.List("mandate-types"), accounts = request.List("debtor-accounts");
                var list = new SubscriptionList();
                lock (store.Subscriptions)
                    list.Subscriptions = request.Page(list, Subscriptions(store, party).Where(s => Holds(IssuerName(store, s.IssuerId), request.Query["issuer-name"])
                        && statuses.Matches(s.Status) && mandates.Matches(s.MandateType) && accounts.Matches(s.DebtorAccount)).ToList(),
                        new Dictionary<string, Func<Subscription, object>> { ["subscription-id"] = s => s.SubscriptionId, ["friendly-name"] = s => s.FriendlyName });
                return Json.Write(list);
            }));

            // A party's bills are those of its subscriptions; the total is what the listed bills ask.
            user.MapGet("v1/bill-presentment/me/bills", (HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                HttpRequest request = http.Request;
                List<string> statuses = request.List("statuses");
                List<Bill> bills;
                lock (store.Subscriptions)
                    bills = store.Bills.Where(b => Subscriptions(store, party).Any(s => s.SubscriptionId == b.SubscriptionId
                        && Holds(IssuerName(store, s.IssuerId), request.Query["issuer-name"])) && statuses.Matches(b.PaymentStatus)).ToList();
                var list = new BillList
                {
                    TotalAmountDue = new BelneTo.Rest.BillPresentmentAPI.DataContracts.Models.Currency
                    {
                        Amount = bills.Sum(b => b.AmountDue?.Amount ?? 0),
                        Code = bills.Select(b => b.AmountDue?.Code).FirstOrDefault()
                    }
                };
                list.Bills = request.Page(list, bills, new Dictionary<string, Func<Bill, object>> { ["bill-id"] = b => b.BillId, ["due-date"] = b => b.DueDate });
                return Json.Write(list);
            }));

            user.MapPost("v1/bill-presentment/subscriptions/{subscriptionId}/cancel", (string subscriptionId, HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                lock (store.Subscriptions)
                {
                    Subscription subscription = Subscriptions(store, party).FirstOrDefault(s => s.SubscriptionId == subscriptionId);
                    if (subscription == null)
                        return Results.NotFound();
                    subscription.Status = "canceled";
                    subscription.EndDate = DateTime.Today;
                    return Json.Write(new CommandResult { Id = subscriptionId, CreatedRecordStatus = subscription.Status });
                }
            }));

            user.MapGet("v1/bill-presentment/issuers", (HttpRequest request) =>
            {
                bool? directDebit = request.Flag("is-direct-debit-enabled");
                var list = new IssuerList();
                list.Issuers = request.Page(list, store.Issuers.Where(i => Holds(i.Name, request.Query["issuer-name"])
                    && (directDebit == null || (i.IsDirectDebitEnabled == true) == directDebit)).ToList(),
                    new Dictionary<string, Func<Issuer, object>> { ["issuer-id"] = i => i.IssuerId, ["name"] = i => i.Name });
                return Json.Write(list);
            });

            // A new subscription debits an account of the party for bills of a known issuer.
            user.MapPost("v1/bill-presentment/me/subscriptions", async (HttpContext http) =>
            {
                RegisterSubscriptionCommand command = await Json.ReadAsync<RegisterSubscriptionCommand>(http.Request);
                string party = http.ActingParty(store);
                Issuer issuer = store.Issuers.FirstOrDefault(i => i.IssuerId == command?.IssuerId);
                if (party == null)
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (issuer == null || !store.HoldsAccount(party, command.DebtorAccount))
                    return Json.Invalid(issuer == null ? "The issuer is not known." : "The debited account is not yours.");
                var subscription = new Subscription
                {
                    SubscriptionId = "S-" + Guid.NewGuid().ToString("N").Substring(0, 8),
                    FriendlyName = string.IsNullOrWhiteSpace(command.FriendlyName) ? issuer.Name : command.FriendlyName,
                    IssuerId = issuer.IssuerId,
                    IssuerReference = command.IssuerReference,
                    Status = "active",
                    Debtor = command.Debtor,
                    DebtorAccount = command.DebtorAccount,
                    BillPaymentKind = command.BillPaymentKind,
                    MandateType = issuer.MandateType,
                    Amount = command.MaximalAmount,
                    StartDate = command.StartDate ?? DateTime.Today,
                    EndDate = command.EndDate,
                    EffectiveDate = command.EffectiveDate ?? command.StartDate ?? DateTime.Today,
                    IssuerFields = command.UtilityFields
                };
                lock (store.Subscriptions)
                    Subscriptions(store, party).Add(subscription);
                return Json.Write(new CommandResult { Id = subscription.SubscriptionId, CreatedRecordStatus = subscription.Status }, StatusCodes.Status201Created);
            });
        }

        private static List<Subscription> Subscriptions(Store store, string party)
        {
            if (!store.Subscriptions.TryGetValue(party, out List<Subscription> list))
                store.Subscriptions[party] = list = new List<Subscription>();
            return list;
        }

        private static string IssuerName(Store store, string issuerId)
        {
            return store.Issuers.FirstOrDefault(i => i.IssuerId == issuerId)?.Name ?? string.Empty;
        }

        private static List<Beneficiary> Personal(Store store, string party)
        {
            if (!store.PersonalBeneficiaries.TryGetValue(party, out List<Beneficiary> list))
                store.PersonalBeneficiaries[party] = list = new List<Beneficiary>();
            return list;
        }

        /// <summary>
        /// One page of the beneficiaries whose name or nickname, address and account hold the
        /// name, address and account asked for.
        /// </summary>
        private static IResult Beneficiaries(HttpRequest request, IEnumerable<Beneficiary> beneficiaries)
        {
            string name = request.Query["name"], address = request.Query["address"], account = request.Query["account"];
            var list = new BeneficiaryList();
            list.Items = request.Page(list, beneficiaries.Where(b => Holds(b.Name + " " + b.Nickname, name)
                && Holds(b.Address?.AddressLine + " " + b.Address?.Locality, address)
                && Holds(string.Join(" ", b.Accounts?.Select(a => a.AccountNumber) ?? Enumerable.Empty<string>()), account)),
                new Dictionary<string, Func<Beneficiary, object>> { ["name"] = b => b.Name });
            return Json.Write(list);
        }

        private static bool Holds(string text, string part)
        {
            return string.IsNullOrWhiteSpace(part) || text.Contains(part.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}

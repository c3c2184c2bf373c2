// Stand-in for the bank's REST back end and identity server, which can't be had here: what the
// session loads for the signed-in user (profile, parties, arrangements, accounts, mailbox summary,
// entitlements, cards), the registration of the user's device, the accounts' transactions,
// statements and nicknames, and the user's messages.
using System;
using System.Collections.Generic;
using System.Linq;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using Party = BelneTo.Rest.PartyAPI.DataContracts.Models.Party;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace BankServer
{
    /// <summary>
    /// Maps the signed-in routes, each answering from or changing the shared Store. Party-numbered
    /// routes return 403 unless the number is among the login user's parties. ForActingParty
    /// returns 403 when http.ActingParty finds no party; otherwise it hands that party to the
    /// handler, which keeps only the accounts store.HoldsAccount grants it and the messages, cards
    /// and permissions filed under it. Lists pass through request.Page with a table of sortable
    /// fields, and transactions and statements are ordered newest first before that. Every access
    /// to OwnedDevices here runs under a lock on that list. Registering a device first drops any
    /// record with the same DeviceId and owner, and a blank external id gets a fresh Guid instead.
    /// </summary>
    public static class CustomerApi
    {
        public static void Map(RouteGroupBuilder user, Store store)
        {
            user.MapGet("v1/identity/me", (HttpContext http) => Json.Write(http.Login().User));

            user.MapGet("v1/party/parties/{partyNumber}", (string partyNumber, HttpContext http) =>
                ForParty(http, store, partyNumber, party => Json.Write(party)));

            user.MapGet("v1/party/parties/{partyNumber}/relationships", (string partyNumber, HttpContext http) =>
                ForParty(http, store, partyNumber, party => Json.Write(party.Relationships ?? new List<PartyRelationship>())));

            user.MapGet("v1/arrangement/arrangements", (HttpContext http) =>
            {
                string customer = (string)http.Request.Query["customer-id"] ?? http.Login().User.CustomerNumber;
                if (!store.PartiesOf(http.Login().User).Contains(customer))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                List<string> kinds = http.Request.List("kinds"), roleKinds = http.Request.List("role-kinds"), statuses = http.Request.List("statuses");
                IEnumerable<Arrangement> arrangements = store.Arrangements.Where(a => kinds.Matches(a.Kind) && statuses.Matches(a.Status)
                    && a.Parties?.Any(p => p.PartyNumber == customer && roleKinds.Matches(p.RoleKind)) == true);
                var list = new ArrangementList();
                list.Items = http.Request.Page(list, arrangements, new Dictionary<string, Func<Arrangement, object>>
                {
                    ["arrangement-number"] = a => a.ArrangementNumber,
                    ["kind"] = a => a.Kind,
                    ["contract-date"] = a => a.ContractDate
                });
                return Json.Write(list);
            });

            user.MapGet("v1/account-data/accounts", (HttpContext http) => ForActingParty(http, store, party =>
            {
                List<string> numbers = http.Request.List("accounts"), balanceKinds = http.Request.List("balance-kinds");
                List<Account> accounts = store.Accounts.Where(a => numbers.Matches(a.AccountNumber) && store.HoldsAccount(party, a.AccountNumber)).Select(Json.Clone).ToList();
                foreach (Account account in accounts)
                    account.Balances = account.Balances?.Where(b => balanceKinds.Matches(b.BalanceKind)).ToList();
                return Json.Write(accounts);
            }));

            // Newest booking first unless a sort is asked for; a date-to covers its whole day.
            user.MapGet("v1/account-data/transactions", (HttpContext http) => ForActingParty(http, store, party =>
            {
                HttpRequest request = http.Request;
                List<string> accounts = request.List("accounts"), cards = request.List("cards"), currencies = request.List("currencies"),
                    statuses = request.List("statuses"), kinds = request.List("kinds");
                string direction = request.Query["direction"];
                DateTime? from = request.Date("date-from"), to = request.Date("date-to");
                decimal? low = request.Amount("amount-low"), high = request.Amount("amount-high");
                IEnumerable<Transaction> transactions = store.Transactions.Where(t => store.HoldsAccount(party, t.AccountNumber)
                    && accounts.Matches(t.AccountNumber) && cards.Matches(t.Card?.Pan) && currencies.Matches(t.Currency)
                    && statuses.Matches(t.Status) && kinds.Matches(t.TransactionKind) && (direction == null || t.Direction == direction)
                    && (from == null || t.BookDate >= from) && (to == null || t.BookDate < to.Value.AddDays(1))
                    && (low == null || t.Amount >= low) && (high == null || t.Amount <= high)).OrderByDescending(t => t.BookDate);
                var list = new PagedTransactions();
                list.Transactions = request.Page(list, transactions, new Dictionary<string, Func<Transaction, object>>
                {
                    ["book-date"] = t => t.BookDate,
                    ["amount"] = t => t.Amount,
                    ["direction"] = t => t.Direction
                });
                return Json.Write(list);
            }));

            // A statement counts in the year its period ends.
            user.MapGet("v1/account-data/statements", (HttpContext http) => ForActingParty(http, store, party =>
            {
                List<string> accounts = http.Request.List("accounts"), years = http.Request.List("years");
                return Json.Write(store.Statements.Where(s => store.HoldsAccount(party, s.AccountNumber) && accounts.Matches(s.AccountNumber)
                    && years.Matches(s.ToDate?.Year.ToString())).OrderByDescending(s => s.ToDate).ToList());
            }));

            user.MapPut("v1/account-data/accounts/{accountNumber}/nickname", async (string accountNumber, HttpContext http) =>
            {
                ChangeAccountNicknameCommand command = await Json.ReadAsync<ChangeAccountNicknameCommand>(http.Request);
                string party = http.ActingParty(store);
                Account account = store.Accounts.FirstOrDefault(a => a.AccountNumber == accountNumber);
                if (party == null || account == null || !store.HoldsAccount(party, accountNumber))
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.NotFound();
                if (command == null)
                    return Results.BadRequest();
                account.Nickname = command.Nickname;
                return Json.Write(new CommandResult { Id = accountNumber });
            });

            // Dates are whole days; the flags are left out when any will do.
            user.MapGet("v1/correspondence/me/messages", (HttpContext http) => ForActingParty(http, store, party =>
            {
                HttpRequest request = http.Request;
                List<string> statuses = request.List("statuses"), categories = request.List("categories"), directions = request.List("direction");
                bool? read = request.Flag("readed"), archived = request.Flag("archived"), urgent = request.Flag("urgent");
                DateTime? from = request.Date("from-time"), to = request.Date("to-time");
                var list = new MailboxMessageList();
                list.Items = request.Page(list, store.Messages.Where(m => m.CustomerNumber == party && statuses.Matches(m.Status)
                    && categories.Matches(m.MessageCategory) && directions.Matches(m.Direction)
                    && (read == null || (m.IsRead == true) == read) && (archived == null || (m.IsArchived == true) == archived)
                    && (urgent == null || (m.IsUrgent == true) == urgent)
                    && (from == null || m.Received >= from) && (to == null || m.Received < to.Value.AddDays(1))),
                    new Dictionary<string, Func<MailboxMessage, object>> { ["received"] = m => m.Received });
                return Json.Write(list);
            }));

            // The command's status code becomes the message's status.
            user.MapPost("v1/correspondence/me/messages/{messageId}/mark-as-read", async (string messageId, HttpContext http) =>
            {
                MarkAsReadCommand command = await Json.ReadAsync<MarkAsReadCommand>(http.Request);
                string party = http.ActingParty(store);
                MailboxMessage message = store.Messages.FirstOrDefault(m => m.MessageId == messageId && m.CustomerNumber == party);
                if (message == null)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.NotFound();
                message.IsRead = true;
                message.Status = command?.StatusCode ?? message.Status;
                return Json.Write(new CommandResult { Id = messageId });
            });

            user.MapGet("v1/correspondence/me/messages/summary", (HttpContext http) => ForActingParty(http, store, party =>
            {
                List<string> statuses = http.Request.List("statuses");
                List<MailboxMessage> messages = store.Messages.Where(m => m.CustomerNumber == party && statuses.Matches(m.Status)).ToList();
                return Json.Write(new MailboxSummary
                {
                    TotalCount = messages.Count,
                    Items = messages.GroupBy(m => m.Direction).Select(g => new StatusCount
                    {
                        Direction = g.Key,
                        TotalCount = g.Count(),
                        ReadMessagesCount = g.Count(m => m.IsRead == true && m.IsArchived != true),
                        UrgentReadMessagesCount = g.Count(m => m.IsRead == true && m.IsArchived != true && m.IsUrgent == true),
                        UnreadMessagesCount = g.Count(m => m.IsRead != true && m.IsArchived != true),
                        UrgentUnreadMessagesCount = g.Count(m => m.IsRead != true && m.IsArchived != true && m.IsUrgent == true),
                        ArchivedMessagesCount = g.Count(m => m.IsArchived == true)
                    }).ToList()
                });
            }));

            user.MapGet("v1/entitlements/me/authorized-accounts/all", (HttpContext http) => ForActingParty(http, store, party =>
                Json.Write(new AuthorizedAccountList
                {
                    Accounts = store.ArrangementsOf(party).SelectMany(a => a.Accounts ?? new List<ArrangementAccountInfo>()).Select(a => a.AccountNumber).Distinct().ToList()
                })));

            user.MapGet("v1/entitlements/me/activity-permissions", (HttpContext http) => ForActingParty(http, store, party =>
            {
                List<string> types = http.Request.List("permissions-type"), conditionality = http.Request.List("conditionality");
                store.ActivityPermissions.TryGetValue(party, out List<ActivityPermission> permissions);
                return Json.Write((permissions ?? new List<ActivityPermission>()).Where(p => types.Matches(p.PermissionType)
                    && conditionality.Matches(p.IsConditional ? "conditional" : "unconditional")).ToList());
            }));

            user.MapGet("v1/device/issued-devices", (HttpContext http) => ForActingParty(http, store, party =>
            {
                List<string> statuses = http.Request.List("card-statuses");
                return Json.Write(new IssuedDeviceList
                {
                    Devices = store.IssuedDevices.Where(d => d.HolderId == party && statuses.Matches((d as PaymentCard)?.CardStatus)).ToList()
                });
            }));

            user.MapGet("v1/device/owned-devices", (HttpContext http) =>
            {
                string owner = (string)http.Request.Query["customer-number"] ?? http.Login().User.CustomerNumber;
                if (!store.PartiesOf(http.Login().User).Contains(owner))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                List<string> statuses = http.Request.List("device-statuses");
                lock (store.OwnedDevices)
                    return Json.Write(new OwnedDeviceList { Devices = store.OwnedDevices.Where(d => d.OwnerId == owner && statuses.Matches(d.Status)).ToList() });
            });

            // A device registered again under its id replaces the earlier record.
            user.MapPost("v1/device/owned-devices", async (HttpContext http) =>
            {
                RegisterDeviceCommand command = await Json.ReadAsync<RegisterDeviceCommand>(http.Request);
                if (command == null)
                    return Results.BadRequest();
                var device = new OwnedDevice
                {
                    DeviceId = string.IsNullOrWhiteSpace(command.ExternalDeviceId) ? Guid.NewGuid().ToString() : command.ExternalDeviceId,
                    ExternalDeviceId = command.ExternalDeviceId,
                    ExternalDeviceIdKind = command.ExternalDeviceIdKind,
                    OwnerId = http.Login().User.CustomerNumber,
                    Capabilities = command.Capabilities,
                    Status = "active",
                    Nickname = command.Nickname,
                    OperatingSystem = command.OperatingSystem,
                    Manufacturer = command.BrandName,
                    Model = command.ModelName,
                    RegistrationTime = DateTime.Now,
                    PushRegistered = !string.IsNullOrWhiteSpace(command.PushHandle),
                    PushHandle = command.PushHandle,
                    PushPlatform = command.PushPlatform
                };
                lock (store.OwnedDevices)
                {
                    store.OwnedDevices.RemoveAll(d => d.DeviceId == device.DeviceId && d.OwnerId == device.OwnerId);
                    store.OwnedDevices.Add(device);
                }
                return Json.Write(new CommandResult { Id = device.DeviceId, CreatedRecordStatus = device.Status }, StatusCodes.Status201Created);
            });

            user.MapPut("v1/device/owned-devices/{deviceId}/push-notification-handle", async (string deviceId, HttpContext http) =>
            {
                RegisterPushNotificationsCommand command = await Json.ReadAsync<RegisterPushNotificationsCommand>(http.Request);
                lock (store.OwnedDevices)
                {
                    OwnedDevice device = store.OwnedDevices.FirstOrDefault(d => d.DeviceId == deviceId && d.OwnerId == http.Login().User.CustomerNumber);
                    if (device == null || command == null)
                        return device == null ? Results.NotFound() : Results.BadRequest();
                    device.PushHandle = command.PnsHandle;
                    device.PushPlatform = command.PushPlatform;
                    device.PushRegistered = !string.IsNullOrWhiteSpace(command.PnsHandle);
                    return Json.Write(new CommandResult { Id = device.DeviceId });
                }
            });
        }

        private static IResult ForParty(HttpContext http, Store store, string partyNumber, Func<Party, IResult> answer)
        {
            if (!store.PartiesOf(http.Login().User).Contains(partyNumber))
                return Results.StatusCode(StatusCodes.Status403Forbidden);
            Party party = store.Party(partyNumber);
            return party == null ? Results.NotFound() : answer(party);
        }

        internal static IResult ForActingParty(HttpContext http, Store store, Func<string, IResult> answer)
        {
            string party = http.ActingParty(store);
            return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : answer(party);
        }
    }
}

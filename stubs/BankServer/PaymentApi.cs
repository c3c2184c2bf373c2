// Stand-in for the bank's REST back end and identity server, which can't be had here: payments
// (purpose codes, countries, the transaction fee, validating and initiating the transfer kinds,
// the transfers list with cancel, geolocation and image), payment drafts and templates, the
// authorization status of transfers that wait for a signature and their signing, and PDF documents rendered from a
// template's data. Executing a transfer moves the balances and adds the accounts' transactions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AuthorizationAPI.DataContracts.Models;
using BelneTo.Rest.Common.Authorization.ActionAuthorization;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.ReferenceAPI.DataContracts.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using PaymentCurrency = BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency;
using BalanceTransfer = BelneTo.Rest.PaymentAPI.DataContracts.Models.BalanceTransfer;
using Draft = BelneTo.Rest.PaymentAPI.DataContracts.Models.Draft;
using Transfer = BelneTo.Rest.PaymentAPI.DataContracts.Models.Transfer;
using Media = BelneTo.Rest.PaymentAPI.DataContracts.Models.Media;

namespace BankServer
{
    /// <summary>
    /// A draft (payment template) and the party it belongs to.
    /// </summary>
    public class OwnedDraft
    {
        [JsonProperty("owner")] public string Owner { get; set; }
        [JsonProperty("draft")] public Draft Draft { get; set; }
    }

    public static class PaymentApi
    {
        /// <summary>
        /// The instruction type each transfer route takes, by the route's kind segment.
        /// </summary>
        private static readonly Dictionary<string, Type> Kinds = new Dictionary<string, Type>
        {
            ["credit-transfers"] = typeof(CreditTransfer),
            ["balance-transfers"] = typeof(BalanceTransfer),
            ["p2p-transfers"] = typeof(P2pTransfer),
            ["cross-border-transfers"] = typeof(CrossBorderTransfer),
            ["top-up-transfers"] = typeof(TopUpTransfer)
        };

        private static int lastNumber = 1000;

        public static void Map(RouteGroupBuilder user, Store store)
        {
            // Codes of a payout currency are the ones of its code type.
            user.MapGet("v1/payment/purpose-codes", (HttpContext http) =>
            {
                List<string> types = http.Request.List("payout-currency");
                var list = new PurposeCodeList();
                list.Items = http.Request.Page(list, store.PurposeCodes.Where(c => types.Matches(c.CodeType)).Select(Json.Clone),
                    new Dictionary<string, Func<PurposeCode, object>> { ["code"] = c => c.Code });
                return Json.Write(list);
            });

            user.MapGet("v1/reference/countries", (HttpContext http) =>
            {
                var list = new CountryList();
                list.Items = http.Request.Page(list, store.Countries, new Dictionary<string, Func<Country, object>> { ["name"] = c => c.Name, ["code"] = c => c.Code });
                return Json.Write(list);
            });

            user.MapPost("v1/offer/calculations/transaction-fee", async (HttpContext http) =>
            {
                TransactionFeeRequest request = await Json.ReadAsync<TransactionFeeRequest>(http.Request);
                if (request?.TransactionAmount == null)
                    return Json.Invalid("The amount is missing.");
                return Json.Write(new TransactionFeeCalculation
                {
                    FeeAmount = new BelneTo.Rest.OfferAPI.DataContracts.Models.Currency
                    {
                        Amount = Fee(request.ServiceCode, request.TransactionAmount.Amount, request.Urgency),
                        Code = string.IsNullOrEmpty(request.TransactionAmount.Code) ? store.Accounts.FirstOrDefault(a => a.AccountNumber == request.DebtorAccount)?.Currency : request.TransactionAmount.Code
                    }
                });
            });

            user.MapPost("v1/payment/transfers/{kind}/validate", async (string kind, HttpContext http) =>
            {
                Instruction instruction = await ReadInstruction(http, kind);
                if (instruction == null)
                    return Results.NotFound();
                return Check(store, http.ActingParty(store), instruction) ?? Json.Write(new CommandResult { Id = "" });
            });

            // A transfer dated after today waits as pending; any other is executed at once.
            user.MapPost("v1/payment/transfers/{kind}", async (string kind, HttpContext http) =>
            {
                Instruction instruction = await ReadInstruction(http, kind);
                if (instruction == null)
                    return Results.NotFound();
                lock (store)
                {
                    IResult problem = Check(store, http.ActingParty(store), instruction);
                    if (problem != null)
                        return problem;
                    Transfer transfer = Record(store, instruction, DateOf(instruction) > DateTime.Today ? "pending" : "executed");
                    return Json.Write(new CommandResult { Id = transfer.TransferId, CreatedRecordStatus = transfer.Status }, StatusCodes.Status201Created);
                }
            });

            // Newest first unless a sort is asked for; the account is either side of the transfer.
            user.MapGet("v1/payment/transfers", (HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                HttpRequest request = http.Request;
                List<string> kinds = request.List("kinds"), statuses = request.List("statuses");
                string account = request.Query["account"], debtor = request.Query["debtor-account"];
                DateTime? from = request.Date("date-from"), to = request.Date("date-to");
                decimal? low = request.Amount("amount-from"), high = request.Amount("amount-to");
                IEnumerable<Transfer> transfers = store.Transfers.Where(t => Owns(store, party, t)
                    && kinds.Matches(t.TransferKind) && statuses.Matches(t.Status)
                    && (string.IsNullOrEmpty(account) || Debtor(t.Instruction) == account || Creditor(t.Instruction) == account)
                    && (string.IsNullOrEmpty(debtor) || Debtor(t.Instruction) == debtor)
                    && (from == null || t.Originated >= from.Value.Date) && (to == null || t.Originated < to.Value.Date.AddDays(1))
                    && (low == null || Amount(t.Instruction)?.Amount >= low) && (high == null || Amount(t.Instruction)?.Amount <= high))
                    .OrderByDescending(t => t.Originated);
                var list = new TransferList();
                list.Items = request.Page(list, transfers.ToList(), new Dictionary<string, Func<Transfer, object>>
                {
                    ["value-date"] = t => DateOf(t.Instruction),
                    ["status-date"] = t => t.StatusDate,
                    ["originated"] = t => t.Originated,
                    ["status"] = t => t.Status,
                    ["amount"] = t => Amount(t.Instruction)?.Amount,
                    ["kind"] = t => t.TransferKind
                });
                return Json.Write(list);
            }));

            user.MapGet("v1/payment/transfers/{transferId}", (string transferId, HttpContext http) =>
                ForTransfer(http, store, transferId, transfer => Json.Write(transfer)));

            user.MapPost("v1/payment/transfers/{transferId}/cancel", (string transferId, HttpContext http) =>
                ForTransfer(http, store, transferId, transfer =>
                {
                    if (transfer.Status != "pending" && transfer.Status != "authorization-pending" && transfer.Status != "scheduled")
                        return Json.Problem("not-cancelable", "Only a transfer that has not been executed can be canceled.");
                    transfer.Status = "canceled";
                    transfer.StatusDate = DateTime.Now;
                    return Json.Write(new CommandResult { Id = transfer.TransferId, CreatedRecordStatus = transfer.Status });
                }));

            user.MapPut("v1/payment/transfers/{transferId}/geolocation", async (string transferId, HttpContext http) =>
            {
                SetTransferGeolocationCommand command = await Json.ReadAsync<SetTransferGeolocationCommand>(http.Request);
                return ForTransfer(http, store, transferId, transfer =>
                {
                    if (command?.Geolocation == null)
                        return Results.BadRequest();
                    transfer.Instruction.Geolocation = command.Geolocation;
                    return Json.Write(new CommandResult { Id = transferId });
                });
            });

            user.MapPut("v1/payment/transfers/{transferId}/image", async (string transferId, HttpContext http) =>
            {
                SetTransferImageUrlCommand command = await Json.ReadAsync<SetTransferImageUrlCommand>(http.Request);
                return ForTransfer(http, store, transferId, transfer =>
                {
                    if (string.IsNullOrWhiteSpace(command?.ImageUrl))
                        return Results.BadRequest();
                    transfer.Instruction.Media = new Media { Image = command.ImageUrl };
                    return Json.Write(new CommandResult { Id = transferId });
                });
            });

            // A transfer waiting for a signature can be signed by its owner; its challenge is a
            // digest of the transfer.
            user.MapPost("v1/authorization/action-authorization/evaluate-status-details", async (HttpContext http) =>
            {
                EvaluateActionsAuthorizationsStatusDetailsCommand command = await Json.ReadAsync<EvaluateActionsAuthorizationsStatusDetailsCommand>(http.Request);
                string party = http.ActingParty(store);
                var details = new List<AdditionalAuthorizationStatusDetailsBase>();
                foreach (AuthorizationContainer container in command?.AuthorizationContainers ?? new List<AuthorizationContainer>())
                {
                    Transfer transfer = store.Transfers.FirstOrDefault(t => t.TransferId == container.AuthorizationResource?.ResourceId);
                    if (transfer == null || !Owns(store, party, transfer))
                        continue;
                    details.Add(new AdditionalAuthorizationStatusDetails
                    {
                        PayloadDigest = Challenge(transfer),
                        ResourceId = transfer.TransferId,
                        ResourceKind = container.AuthorizationResource.ResourceKind,
                        IsAuthorizableByCurrentUser = transfer.Status == "authorization-pending",
                        SignatoriesCombinationSigningStatusDetails = new List<SignatoriesCombinationSigningStatusDetails>()
                    });
                }
                return Json.Write(details);
            });

            // The signature of the user's token (its key made from the activation code the bank
            // issued) executes the transfer waiting for it: "digits#code", the digits being the
            // leading digits of the creditor account that the token signed.
            user.MapPost("v1/authorization/ocra/verify", async (HttpContext http) =>
            {
                VerifyOcraResponseRequest request = await Json.ReadAsync<VerifyOcraResponseRequest>(http.Request);
                string party = http.ActingParty(store);
                lock (store)
                {
                    Transfer transfer = store.Transfers.FirstOrDefault(t => t.Status == "authorization-pending" && Owns(store, party, t) && Challenge(t) == request?.ChallengeId);
                    if (transfer == null)
                        return Json.Problem("challenge-not-found", "No transfer waits for this signature.", status: StatusCodes.Status404NotFound);
                    string[] response = (request.ResponseCode ?? "").Split('#');
                    string digits = new string((Creditor(transfer.Instruction) ?? "").Where(char.IsDigit).ToArray());
                    if (response.Length != 2 || response[0] != digits.Substring(0, Math.Min(response[0].Length, digits.Length)).PadRight(response[0].Length, '0')
                        || response[1] != Signature(http.Login().ActivationCode, response[0]))
                        return Json.Problem("invalid-signature", "The signature is not valid.");
                    IResult problem = Check(store, party, transfer.Instruction);
                    if (problem != null)
                        return problem;
                    transfer.Status = "executed";
                    transfer.StatusDate = DateTime.Now;
                    PaymentCurrency amount = Amount(transfer.Instruction);
                    Execute(store, transfer.TransferId, Debtor(transfer.Instruction), Creditor(transfer.Instruction), amount.Amount ?? 0,
                        Fee(transfer.TransferKind, amount.Amount ?? 0, (transfer.Instruction as CreditTransfer)?.Urgency), Description(transfer.Instruction) ?? transfer.TransferKind, "pmt");
                    return Json.Write(new CommandResult { Id = transfer.TransferId, CreatedRecordStatus = transfer.Status });
                }
            });

            // Drafts and templates of the acting party; the name filter matches the whole name.
            user.MapGet("v1/payment/drafts", (HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                string name = http.Request.Query["name"], account = http.Request.Query["account"], currency = http.Request.Query["currency-code"];
                decimal? low = http.Request.Amount("amount-from"), high = http.Request.Amount("amount-to");
                var list = new DraftList();
                list.Drafts = http.Request.Page(list, store.Drafts.Where(d => d.Owner == party
                    && (string.IsNullOrEmpty(name) || string.Equals(d.Draft.Name?.Trim(), name.Trim(), StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(account) || Debtor(d.Draft.Instruction) == account)
                    && (string.IsNullOrEmpty(currency) || Amount(d.Draft.Instruction)?.Code == currency)
                    && (low == null || Amount(d.Draft.Instruction)?.Amount >= low) && (high == null || Amount(d.Draft.Instruction)?.Amount <= high))
                    .Select(d => d.Draft).ToList(), new Dictionary<string, Func<Draft, object>> { ["name"] = d => d.Name, ["created"] = d => d.Created });
                return Json.Write(list);
            }));

            user.MapPost("v1/payment/drafts", async (HttpContext http) =>
            {
                Draft draft = await Json.ReadAsync<Draft>(http.Request);
                string party = http.ActingParty(store);
                if (party == null)
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (string.IsNullOrWhiteSpace(draft?.Name) || draft.Instruction == null)
                    return Json.Invalid("A template needs a name and a payment.");
                lock (store)
                {
                    if (store.Drafts.Any(d => d.Owner == party && string.Equals(d.Draft.Name, draft.Name, StringComparison.OrdinalIgnoreCase)))
                        return Json.Problem("duplicate-name", "There is already a template with the same name.");
                    draft.DraftId = "D" + ++lastNumber;
                    draft.Created = DateTime.Now;
                    draft.TransferKind = draft.TransferKind ?? draft.Instruction.Kind;
                    store.Drafts.Add(new OwnedDraft { Owner = party, Draft = draft });
                }
                return Json.Write(new CommandResult { Id = draft.DraftId }, StatusCodes.Status201Created);
            });

            user.MapPut("v1/payment/drafts/{draftId}", async (string draftId, HttpContext http) =>
            {
                ModifyDraftCommand command = await Json.ReadAsync<ModifyDraftCommand>(http.Request);
                Draft draft = store.Drafts.FirstOrDefault(d => d.Owner == http.ActingParty(store) && d.Draft.DraftId == draftId)?.Draft;
                if (draft == null || command == null)
                    return draft == null ? Results.NotFound() : Results.BadRequest();
                draft.Name = command.Name ?? draft.Name;
                draft.Instruction = command.Instruction ?? draft.Instruction;
                draft.TransferKind = command.TransferKind ?? draft.TransferKind;
                draft.IsTemplate = command.IsTemplate;
                return Json.Write(new CommandResult { Id = draftId });
            });

            user.MapDelete("v1/payment/drafts/{draftId}", (string draftId, HttpContext http) =>
            {
                lock (store)
                    return store.Drafts.RemoveAll(d => d.Owner == http.ActingParty(store) && d.Draft.DraftId == draftId) == 0
                        ? Results.NotFound() : Json.Write(new CommandResult { Id = draftId });
            });

            // The document lists the template's parameters and, for a transfer or an account, what
            // the bank holds of it.
            user.MapPost("v1/correspondence/templates/render", async (HttpContext http) =>
            {
                RenderContentCommand command = await Json.ReadAsync<RenderContentCommand>(http.Request);
                string party = http.ActingParty(store);
                if (party == null)
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (string.IsNullOrWhiteSpace(command?.Template))
                    return Json.Invalid("The template is missing.");
                var lines = new List<string> { command.Template.Replace('_', ' ') };
                XElement data = null;
                try { data = XElement.Parse(command.Data ?? "<parameters/>"); } catch (System.Xml.XmlException) { }
                foreach (XElement element in data?.Elements() ?? Enumerable.Empty<XElement>())
                    lines.Add(element.Name.LocalName + ": " + element.Value);
                Transfer transfer = store.Transfers.FirstOrDefault(t => t.TransferId == data?.Element("TransferId")?.Value && Owns(store, party, t));
                if (transfer != null)
                    lines.AddRange(Describe(transfer));
                // An account's list is the one the template names: its transactions, its exchange
                // orders, else its transfers.
                string account = data?.Element("AccountNumber")?.Value;
                if (account != null && store.HoldsAccount(party, account) && command.Template == "AccountData_Transactions")
                    lines.AddRange(store.Transactions.Where(t => t.AccountNumber == account).OrderByDescending(t => t.BookDate).Select(t => string.Join("  ",
                        t.BookDate?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), t.TransactionId, t.Direction, t.Amount?.ToString("N2", CultureInfo.InvariantCulture) + " " + t.Currency, t.Description)));
                else if (account != null && store.HoldsAccount(party, account) && command.Template == "Payment_Currency_Exchange_Orders")
                    lines.AddRange(store.ExchangeOrders.Where(o => o.DebitedAccount == account || o.CreditedAccount == account).Select(o => string.Join("  ",
                        o.OrderId, o.Originated?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), o.Status, o.FromCurrency?.Amount.ToString("N2", CultureInfo.InvariantCulture) + " " + o.FromCurrency?.Code,
                        o.ToCurrency?.Amount.ToString("N2", CultureInfo.InvariantCulture) + " " + o.ToCurrency?.Code, o.Rate?.ToString(CultureInfo.InvariantCulture))));
                else if (account != null && store.HoldsAccount(party, account))
                    foreach (Transfer t in store.Transfers.Where(t => Debtor(t.Instruction) == account || Creditor(t.Instruction) == account))
                        lines.Add(string.Join("  ", Describe(t).Select(l => l.Substring(l.IndexOf(':') + 2))));
                return Results.Bytes(Pdf(lines), "application/pdf");
            });
        }

        /// <summary>
        /// Records a transfer of the instruction with the status given; an executed one moves the
        /// money (the amount and its fee from the debtor, the amount to a creditor account this
        /// bank holds) and adds the transactions.
        /// </summary>
        public static Transfer Record(Store store, Instruction instruction, string status)
        {
            instruction.InstructionId = "I" + ++lastNumber;
            var transfer = new Transfer
            {
                TransferId = "TR" + lastNumber,
                Status = status,
                StatusDate = DateTime.Now,
                Originated = DateTime.Now,
                TransferKind = instruction.Kind,
                Direction = "outgoing",
                Instruction = instruction
            };
            store.Transfers.Add(transfer);
            if (status == "executed")
            {
                PaymentCurrency amount = Amount(instruction);
                Execute(store, transfer.TransferId, Debtor(instruction), Creditor(instruction), amount.Amount ?? 0, Fee(instruction.Kind, amount.Amount ?? 0, (instruction as CreditTransfer)?.Urgency),
                    Description(instruction) ?? instruction.Kind, "pmt");
            }
            return transfer;
        }

        /// <summary>
        /// Moves money: debits amount + fee from the debtor account, credits amount to the creditor
        /// account when this bank holds it (null or another bank's account: nothing to credit), and
        /// books one transaction on each side (the fee as its own transaction).
        /// </summary>
        public static void Execute(Store store, string reference, string debtorAccount, string creditorAccount, decimal amount, decimal fee, string description, string transactionKind)
        {
            lock (store)
            {
                Book(store, reference, debtorAccount, "d", amount, description, transactionKind);
                if (fee > 0)
                    Book(store, reference + "-fee", debtorAccount, "d", fee, "Fee: " + description, "fee");
                if (creditorAccount != null && store.Accounts.Any(a => a.AccountNumber == creditorAccount))
                    Book(store, reference, creditorAccount, "c", amount, description, transactionKind);
            }
        }

        /// <summary>
        /// Moves one account's balances and adds its booked transaction.
        /// </summary>
        public static Transaction Book(Store store, string reference, string accountNumber, string direction, decimal amount, string description, string transactionKind)
        {
            Account account = store.Accounts.First(a => a.AccountNumber == accountNumber);
            foreach (Balance balance in account.Balances?.Where(b => b.BalanceKind == "available" || b.BalanceKind == "current") ?? Enumerable.Empty<Balance>())
            {
                balance.Amount += direction == "d" ? -amount : amount;
                balance.Calculated = DateTime.Now;
            }
            var transaction = new Transaction
            {
                AccountNumber = accountNumber,
                TransactionId = "T-" + reference + "-" + direction,
                InstructionId = reference,
                Amount = amount,
                Direction = direction,
                Status = "b",
                Currency = account.Currency,
                ValueDate = DateTime.Today,
                BookDate = DateTime.Today,
                TransactionTime = DateTime.Now,
                Description = description,
                TransactionKind = transactionKind
            };
            store.Transactions.Add(transaction);
            return transaction;
        }

        /// <summary>
        /// The fee of a payment of a kind: none between own accounts and for top-ups, 0.2 % (0.50
        /// to 10.00, 5.00 more when urgent) for a domestic transfer, 1 % (at least 0.20) person to
        /// person, 1 % (10.00 to 100.00) abroad.
        /// </summary>
        public static decimal Fee(string kind, decimal amount, string urgency)
        {
            decimal fee;
            switch (kind)
            {
                case "credit-transfer":
                    fee = Math.Min(Math.Max(amount * 0.002m, 0.5m), 10m) + (urgency == "RTGS" ? 5m : 0m);
                    break;
                case "p2p-transfer":
                    fee = Math.Max(amount * 0.01m, 0.2m);
                    break;
                case "cross-border-transfer":
                case "nonresident-transfer":
                    fee = Math.Min(Math.Max(amount * 0.01m, 10m), 100m);
                    break;
                default:
                    fee = 0m;
                    break;
            }
            return Math.Round(fee, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// What a bank checks before it takes a payment: an amount, a debtor account of the acting
        /// party, a creditor where the kind needs one (an own account for a balance transfer), and
        /// an available balance that covers the amount and the fee. Null when it is fine.
        /// </summary>
        private static IResult Check(Store store, string party, Instruction instruction)
        {
            if (party == null)
                return Results.StatusCode(StatusCodes.Status403Forbidden);
            var errors = new List<string>();
            PaymentCurrency amount = Amount(instruction);
            string debtor = Debtor(instruction), creditor = Creditor(instruction);
            if (!(amount?.Amount > 0))
                errors.Add("The amount must be greater than zero.");
            if (string.IsNullOrWhiteSpace(debtor))
                errors.Add("The debit account is mandatory.");
            if (instruction is BalanceTransfer && string.IsNullOrWhiteSpace(creditor))
                errors.Add("The creditor account is mandatory.");
            if (instruction is P2pTransfer p2p && string.IsNullOrWhiteSpace(p2p.CreditorIdentifier))
                errors.Add("The recipient is mandatory.");
            if (instruction is TopUpTransfer topUp && string.IsNullOrWhiteSpace(topUp.Msisdn))
                errors.Add("The phone number is mandatory.");
            if (errors.Any())
                return Json.Invalid(errors.ToArray());

            Account account = store.Accounts.FirstOrDefault(a => a.AccountNumber == debtor);
            if (account == null || !store.HoldsAccount(party, debtor))
                return Json.Problem("invalid-debtor-account", "The debit account is not one of yours.");
            if (instruction.Kind == "balance-transfer" && (creditor == debtor || !store.HoldsAccount(party, creditor)))
                return Json.Problem("invalid-creditor-account", "A balance transfer goes to another of your own accounts.");
            decimal fee = Fee(instruction.Kind, amount.Amount.Value, (instruction as CreditTransfer)?.Urgency);
            decimal available = account.Balances?.FirstOrDefault(b => b.BalanceKind == "available")?.Amount ?? 0;
            if (amount.Amount + fee > available)
                return Json.Problem("insufficient-funds",
                    $"The available balance ({available.ToString("N2", CultureInfo.InvariantCulture)} {account.Currency}) does not cover the amount and the fee ({(amount.Amount + fee)?.ToString("N2", CultureInfo.InvariantCulture)} {account.Currency}).");
            return null;
        }

        private static async Task<Instruction> ReadInstruction(HttpContext http, string kind)
        {
            if (!Kinds.TryGetValue(kind, out Type type))
                return null;
            using (var reader = new StreamReader(http.Request.Body))
            {
                var instruction = (Instruction)JsonConvert.DeserializeObject(await reader.ReadToEndAsync(), type, Json.Settings) ?? (Instruction)Activator.CreateInstance(type);
                instruction.Kind = string.IsNullOrEmpty(instruction.Kind) ? kind.Substring(0, kind.Length - 1) : instruction.Kind;
                return instruction;
            }
        }

        public static string Debtor(Instruction instruction)
        {
            switch (instruction)
            {
                case BalanceTransfer balance: return balance.DebtorAccount;
                case P2pTransfer p2p: return p2p.DebtorAccountNumber;
                case TopUpTransfer topUp: return topUp.DebtorAccount;
                default: return null;
            }
        }

        /// <summary>
        /// The creditor account; none for a payment to a phone number or e-mail address.
        /// </summary>
        public static string Creditor(Instruction instruction)
        {
            return (instruction as BalanceTransfer)?.CreditorAccount;
        }

        public static PaymentCurrency Amount(Instruction instruction)
        {
            switch (instruction)
            {
                case BalanceTransfer balance: return balance.InstructedAmount;
                case P2pTransfer p2p: return p2p.InstructedAmount;
                case TopUpTransfer topUp: return topUp.InstructedAmount;
                default: return null;
            }
        }

        private static string Description(Instruction instruction)
        {
            switch (instruction)
            {
                case CreditTransfer credit: return credit.PaymentDescription ?? credit.CreditorName;
                case CrossBorderTransfer crossBorder: return crossBorder.PaymentDescription ?? crossBorder.CreditorName;
                case BalanceTransfer balance: return balance.PaymentDetails;
                case P2pTransfer p2p: return p2p.DebtorMessage ?? p2p.CreditorName;
                case TopUpTransfer topUp: return "Top-up " + topUp.Msisdn;
                default: return null;
            }
        }

        private static DateTime DateOf(Instruction instruction)
        {
            switch (instruction)
            {
                case CreditTransfer credit when credit.ValueDate != default: return credit.ValueDate.Date;
                case CrossBorderTransfer crossBorder when crossBorder.ValueDate != default: return crossBorder.ValueDate.Date;
                case BalanceTransfer balance when balance.ExecutionDate != null: return balance.ExecutionDate.Value.Date;
                default: return DateTime.Today;
            }
        }

        private static bool Owns(Store store, string party, Transfer transfer)
        {
            string debtor = Debtor(transfer.Instruction);
            return party != null && debtor != null && store.HoldsAccount(party, debtor);
        }

        private static string Challenge(Transfer transfer)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
                return Convert.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(transfer.TransferId + "|" + Creditor(transfer.Instruction) + "|" + Amount(transfer.Instruction)?.Amount))).Substring(0, 16);
        }

        /// <summary>
        /// What the token computes for a text: HMAC-SHA256 keyed by SHA-256 of the activation code,
        /// truncated to 8 digits (RFC 4226); null without an issued code.
        /// </summary>
        private static string Signature(string activationCode, string text)
        {
            if (string.IsNullOrEmpty(activationCode))
                return null;
            using (var sha = System.Security.Cryptography.SHA256.Create())
            using (var hmac = new System.Security.Cryptography.HMACSHA256(sha.ComputeHash(Encoding.UTF8.GetBytes(activationCode))))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(text));
                int offset = hash[hash.Length - 1] & 0x0f;
                int binary = ((hash[offset] & 0x7f) << 24) | (hash[offset + 1] << 16) | (hash[offset + 2] << 8) | hash[offset + 3];
                return (binary % 100000000).ToString("00000000");
            }
        }

        private static IEnumerable<string> Describe(Transfer transfer)
        {
            PaymentCurrency amount = Amount(transfer.Instruction);
            yield return "Transfer: " + transfer.TransferId;
            yield return "Kind: " + transfer.TransferKind;
            yield return "Status: " + transfer.Status;
            yield return "Date: " + transfer.Originated?.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            yield return "From: " + Debtor(transfer.Instruction);
            yield return "To: " + (Creditor(transfer.Instruction) ?? (transfer.Instruction as P2pTransfer)?.CreditorIdentifier ?? (transfer.Instruction as TopUpTransfer)?.Msisdn);
            yield return "Amount: " + amount?.Amount?.ToString("N2", CultureInfo.InvariantCulture) + " " + amount?.Code;
            yield return "Fee: " + Fee(transfer.TransferKind, amount?.Amount ?? 0, (transfer.Instruction as CreditTransfer)?.Urgency).ToString("N2", CultureInfo.InvariantCulture) + " " + amount?.Code;
            yield return "Description: " + Description(transfer.Instruction);
        }

        /// <summary>
        /// A one-page PDF (as many pages as the lines need) showing the lines in Helvetica.
        /// </summary>
        public static byte[] Pdf(List<string> lines)
        {
            var pages = lines.Select((l, i) => (l, i)).GroupBy(x => x.i / 50).Select(g => g.Select(x => x.l).ToList()).ToList();
            var objects = new List<string> { "<</Type/Catalog/Pages 2 0 R>>", null, "<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>" };
            var kids = new List<string>();
            foreach (List<string> page in pages)
            {
                string text = "BT /F1 11 Tf 40 800 Td 15 TL " + string.Concat(page.Select(l => "(" + Escape(l) + ") Tj T* ")) + "ET";
                objects.Add("<</Length " + Encoding.Latin1.GetByteCount(text) + ">>stream\n" + text + "\nendstream");
                objects.Add("<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]/Contents " + objects.Count + " 0 R/Resources<</Font<</F1 3 0 R>>>>>>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<</Type/Pages/Kids[" + string.Join(" ", kids) + "]/Count " + kids.Count + ">>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.Latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer<</Size ").Append(objects.Count + 1).Append("/Root 1 0 R>>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }

        private static string Escape(string line)
        {
            return new string((line ?? "").Select(c => c > 255 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        private static IResult ForTransfer(HttpContext http, Store store, string transferId, Func<Transfer, IResult> answer)
        {
            string party = http.ActingParty(store);
            Transfer transfer = store.Transfers.FirstOrDefault(t => t.TransferId == transferId);
            if (party == null)
                return Results.StatusCode(StatusCodes.Status403Forbidden);
            if (transfer == null || !Owns(store, party, transfer))
                return Results.NotFound();
            lock (store)
                return answer(transfer);
        }
    }
}

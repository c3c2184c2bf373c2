using System;
using System.Collections.Generic;
using System.Linq;
using BelneTo.DEM.Core;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.Client.Helpers;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Account = BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account;
using Transaction = BelneTo.Rest.AccountDataAPI.DataContracts.Models.Transaction;

namespace BelneTo.DEM.AccountData
{
    /// <summary>
    /// Helpers on the account data models: names of account kinds, card and arrangement lookups,
    /// and the texts and drafts built from a transaction.
    /// </summary>
    public static class AccountDataExtensions
    {
        /// <summary>
        /// Translation key of an account kind, e.g. "current-account" gives
        /// "accountdata_current_account".
        /// </summary>
        public static string GetAccountNameTrnslationKeyByKind(this string kind)
        {
            return $"accountdata_{kind?.Replace('-', '_')}";
        }

        public static string GetAccountNameByKind(this ITranslation translation, string kind)
        {
            return translation[kind.GetAccountNameTrnslationKeyByKind()];
        }

        /// <summary>
        /// Card numbers match when they are equal without spaces and dashes; a masked digit ('*')
        /// matches any digit. A null number matches nothing.
        /// </summary>
        public static bool CardNumbersMatch(this string cardNumber, string otherCardNumber)
        {
            if (cardNumber == null || otherCardNumber == null)
            {
                return false;
            }

            var first = cardNumber.Replace(" ", "").Replace("-", "");
            var second = otherCardNumber.Replace(" ", "").Replace("-", "");

            return first.Length == second.Length
                && first.Zip(second, (a, b) => a == b || a == '*' || b == '*').All(t => t);
        }

        /// <summary>
        /// The first arrangement, other than a card access arrangement, that holds the account.
        /// </summary>
        public static Arrangement ArrangementForAccountNumber(this List<Arrangement> arrangements, string accountNumber)
        {
            return arrangements?.FirstOrDefault(t => !(t is CardAccessArrangement) && t.Accounts != null && t.Accounts.Any(a => a.AccountNumber.IsTheSameAccount(accountNumber)));
        }

        /// <summary>
        /// A copy of the account, so changing the copy leaves the shared account as it was.
        /// </summary>
        public static Account Clone(this Account account)
        {
            return Reflection.DeepClone(account);
        }

        /// <summary>
        /// The amount with its currency, negative for a debit ("d").
        /// </summary>
        public static string GetFinalAmount(this Transaction transaction)
        {
            return (transaction.Direction == "d" ? -transaction.Amount : transaction.Amount).FormatCurrencyAmount(transaction.Currency);
        }

        /// <summary>
        /// The name of a transaction status code: "b" is executed and "p" pending; any other
        /// status is given as it is.
        /// </summary>
        public static string GetTransactionStatus(this string status)
        {
            switch (status)
            {
                case "b":
                    return "Executed";
                case "p":
                    return "Pending";
                default:
                    return status;
            }
        }

        /// <summary>
        /// A draft that repeats the transaction's credit, cross-border or balance transfer; any
        /// other transaction gives null.
        /// </summary>
        public static Draft ToDraft(this Transaction transaction)
        {
            var transfer = transaction.Transfer;
            BalanceTransfer instruction;

            switch (transfer?.TransferKind)
            {
                case "credit-transfer":
                    instruction = new CreditTransfer
                    {
                        DebtorName = transfer.DebtorName,
                        DebtorAddress = ToPaymentAddress(transfer.DebtorAddress),
                        CreditorName = transfer.CreditorName,
                        CreditorAddress = ToPaymentAddress(transfer.CreditorAddress),
                        PaymentDescription = transfer.Purpose,
                        PurposeCode = transfer.PurposeCode,
                        DebtorReference = transfer.DebtorReference,
                        CreditorReference = transfer.CreditorReference
                    };
                    break;
                case "cross-border-transfer":
                    instruction = new CrossBorderTransfer
                    {
                        DebtorName = transfer.DebtorName,
                        DebtorAddress = ToPaymentAddress(transfer.DebtorAddress),
                        CreditorName = transfer.CreditorName,
                        CreditorAddress = ToPaymentAddress(transfer.CreditorAddress),
                        CreditorBank = transfer.CreditorBank,
                        PaymentDescription = transfer.Purpose,
                        PurposeCode = transfer.PurposeCode,
                        CreditorReference = transfer.CreditorReference
                    };
                    break;
                case "balance-transfer":
                    instruction = new BalanceTransfer { PaymentDetails = transfer.Purpose };
                    break;
                default:
                    return null;
            }

            instruction.Kind = transfer.TransferKind;
            instruction.DebtorAccount = transfer.DebtorAccount;
            instruction.CreditorAccount = transfer.CreditorAccount;
            instruction.InstructedAmount = new BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency { Amount = transaction.Amount, Code = transaction.Currency };

            return new Draft { TransferKind = transfer.TransferKind, Instruction = instruction };
        }

        /// <summary>
        /// The fee or price with its currency code.
        /// </summary>
        public static string FormatCurrencyAmount(this BelneTo.Rest.OfferAPI.DataContracts.Models.Currency currency)
        {
            return currency.Amount.FormatCurrencyAmount(currency.Code);
        }

        private static BelneTo.Rest.PaymentAPI.DataContracts.Models.Address ToPaymentAddress(BelneTo.Rest.AccountDataAPI.DataContracts.Models.Address address)
        {
            return address == null ? null : new BelneTo.Rest.PaymentAPI.DataContracts.Models.Address
            {
                AddressLine = address.AddressLine,
                Locality = address.Locality,
                Country = address.Country
            };
        }
    }
}

/*
 * Defines the serializable shapes used by the account-data API: transactions, balances,
 * statements, exchange orders and small command bodies that set an account nickname or image URL,
 * or a transaction's geolocation or image URL. Every class is a data contract in the
 * "account-data" namespace, and each DataMember name fixes the hyphenated key that appears in the
 * payload, whatever the C# property is called. Transaction is the hub: flat booking fields plus
 * optional nested blocks (Exchange, Transfer, Card, Branch, StandingOrder, Coordinates, Media,
 * Pfm, Party), and Transfer and ExchangeOrder in turn nest Address and Currency. None of the
 * classes has behaviour; all state is plain get/set properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.AccountDataAPI.DataContracts.Models
{
    /// <summary>
    /// Postal address nested twice in Transfer, once for the creditor and once for the debtor; with
    /// EmitDefaultValue = false, any line left null is dropped from the output rather than written
    /// as null.
    /// </summary>
    [Serializable]
    [DataContract(Name = "address", Namespace = "account-data")]
    public class Address
    {
        [DataMember(Name = "address-line", EmitDefaultValue = false)]
        public string AddressLine { get; set; }

        [DataMember(Name = "locality", EmitDefaultValue = false)]
        public string Locality { get; set; }

        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }
    }

    /// <summary>
    /// One balance figure for an account, returned in a list by IBalancesManager. Amount and
    /// AmountLocal are nullable, so an unset figure is omitted, while a real zero balance (0m) is
    /// not the default and is still written.
    /// </summary>
    [Serializable]
    [DataContract(Name = "balance", Namespace = "account-data")]
    public class Balance
    {
        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public decimal? Amount { get; set; }

        [DataMember(Name = "amount-local", EmitDefaultValue = false)]
        public decimal? AmountLocal { get; set; }

        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = false)]
        public string Direction { get; set; }

        [DataMember(Name = "balance-kind", EmitDefaultValue = false)]
        public string BalanceKind { get; set; }

        /// <summary>
        /// Null leaves the key out entirely; consumers must treat a missing "calculated" as
        /// unknown, not as a zero date.
        /// </summary>
        [DataMember(Name = "calculated", EmitDefaultValue = false)]
        public DateTime? Calculated { get; set; }
    }

    [Serializable]
    [DataContract(Name = "branch-transaction", Namespace = "account-data")]
    public class BranchTransaction
    {
        [DataMember(Name = "branch-code", EmitDefaultValue = false)]
        public string BranchCode { get; set; }
    }

    /// <summary>
    /// Card details attached through Transaction.Card; every member is optional and is skipped in
    /// the output when null.
    /// </summary>
    [Serializable]
    [DataContract(Name = "card-transaction", Namespace = "account-data")]
    public class CardTransaction
    {
        [DataMember(Name = "reference", EmitDefaultValue = false)]
        public string Reference { get; set; }

        [DataMember(Name = "transaction-id", EmitDefaultValue = false)]
        public string TransactionId { get; set; }

        [DataMember(Name = "authorization", EmitDefaultValue = false)]
        public string Authorization { get; set; }

        [DataMember(Name = "pan", EmitDefaultValue = false)]
        public string Pan { get; set; }

        [DataMember(Name = "poi-id", EmitDefaultValue = false)]
        public string PoiId { get; set; }

        [DataMember(Name = "poi-kind", EmitDefaultValue = false)]
        public string PoiKind { get; set; }

        /// <summary>
        /// Nullable, so a fee of 0m is written as 0 while a fee that was never set produces no
        /// "fee-amount" key.
        /// </summary>
        [DataMember(Name = "fee-amount", EmitDefaultValue = false)]
        public decimal? FeeAmount { get; set; }
    }

    /// <summary>
    /// Request body for IAccountsManager.ChangeNickname and ChangeNicknameAsync; if Nickname is
    /// null the member is skipped and the body serializes with no members.
    /// </summary>
    [Serializable]
    [DataContract(Name = "change-account-nickname-command", Namespace = "account-data")]
    public class ChangeAccountNicknameCommand
    {
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }
    }

    /// <summary>
    /// Latitude/longitude pair used both on Transaction.Coordinates and as the body of
    /// SetTransactionGeolocationCommand.
    /// </summary>
    [Serializable]
    [DataContract(Name = "coordinates", Namespace = "account-data")]
    public class Coordinates
    {
        /// <summary>
        /// EmitDefaultValue = true keeps 0 in the output; with false, a point on the equator (Lat
        /// 0) would lose its key and look the same as a missing latitude.
        /// </summary>
        [DataMember(Name = "lat", EmitDefaultValue = true)]
        public decimal Lat { get; set; }

        /// <summary>
        /// The payload key is "long" while the property is LongProperty, so code and JSON use
        /// different names for the same value; as with Lat, 0 is still written.
        /// </summary>
        [DataMember(Name = "long", EmitDefaultValue = true)]
        public decimal LongProperty { get; set; }

        [DataMember(Name = "mapped-address", EmitDefaultValue = false)]
        public string MappedAddress { get; set; }
    }

    /// <summary>
    /// Code-and-amount pair reused by ExchangeOrder (ForeignCurrency, FromCurrency, ToCurrency) and
    /// by Transfer.InstructedAmount.
    /// </summary>
    [Serializable]
    [DataContract(Name = "currency", Namespace = "account-data")]
    public class Currency
    {
        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }

        /// <summary>
        /// Non-nullable and always emitted: an amount of 0 appears as 0 instead of vanishing, and a
        /// Currency whose Amount was never set also reports 0, so the two cases cannot be told
        /// apart.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = true)]
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Currency exchange details nested in Transaction.Exchange; the three Currency members each
    /// carry their own code and amount, and any of them left null is omitted.
    /// </summary>
    [Serializable]
    [DataContract(Name = "exchange-order", Namespace = "account-data")]
    public class ExchangeOrder
    {
        [DataMember(Name = "order-id", EmitDefaultValue = false)]
        public string OrderId { get; set; }

        [DataMember(Name = "customer-id", EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        [DataMember(Name = "debited-account", EmitDefaultValue = false)]
        public string DebitedAccount { get; set; }

        [DataMember(Name = "credited-account", EmitDefaultValue = false)]
        public string CreditedAccount { get; set; }

        [DataMember(Name = "foreign-currency", EmitDefaultValue = false)]
        public Currency ForeignCurrency { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = false)]
        public string Direction { get; set; }

        [DataMember(Name = "from-currency", EmitDefaultValue = false)]
        public Currency FromCurrency { get; set; }

        [DataMember(Name = "to-currency", EmitDefaultValue = false)]
        public Currency ToCurrency { get; set; }

        [DataMember(Name = "offer-id", EmitDefaultValue = false)]
        public string OfferId { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Unlike the other dates in these contracts this is a non-nullable DateTime, so an unset
        /// value is DateTime.MinValue, which EmitDefaultValue = false leaves out; any other value,
        /// however early, is written.
        /// </summary>
        [DataMember(Name = "status-date", EmitDefaultValue = false)]
        public DateTime StatusDate { get; set; }
    }

    [Serializable]
    [DataContract(Name = "media", Namespace = "account-data")]
    public class Media
    {
        [DataMember(Name = "image", EmitDefaultValue = false)]
        public string Image { get; set; }

        [DataMember(Name = "party-image", EmitDefaultValue = false)]
        public string PartyImage { get; set; }
    }

    /// <summary>
    /// Page of transactions returned by ITransactionsManager.GetList and Search; the paging members
    /// come from PagedList and only the list is added here. A null list is omitted, but an empty
    /// list is not the default and is written as an empty array.
    /// </summary>
    [Serializable]
    [DataContract(Name = "paged-transactions", Namespace = "account-data")]
    public class PagedTransactions : PagedList
    {
        [DataMember(Name = "transactions", EmitDefaultValue = false)]
        public List<Transaction> Transactions { get; set; }
    }

    [Serializable]
    [DataContract(Name = "party", Namespace = "account-data")]
    public class Party
    {
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "identifier", EmitDefaultValue = false)]
        public string Identifier { get; set; }
    }

    /// <summary>
    /// Category, tag and merchant data nested in Transaction.Pfm; as with the list in
    /// PagedTransactions, a null Tags is omitted while an empty one is written.
    /// </summary>
    [Serializable]
    [DataContract(Name = "pfm", Namespace = "account-data")]
    public class Pfm
    {
        [DataMember(Name = "category-id", EmitDefaultValue = false)]
        public string CategoryId { get; set; }

        [DataMember(Name = "category", EmitDefaultValue = false)]
        public string Category { get; set; }

        [DataMember(Name = "tags", EmitDefaultValue = false)]
        public List<string> Tags { get; set; }

        [DataMember(Name = "merchant", EmitDefaultValue = false)]
        public string Merchant { get; set; }

        [DataMember(Name = "sic", EmitDefaultValue = false)]
        public string Sic { get; set; }
    }

    /// <summary>
    /// Request body holding a single image URL; a null ImageUrl yields a body with no members.
    /// </summary>
    [Serializable]
    [DataContract(Name = "set-account-image-url-command", Namespace = "account-data")]
    public class SetAccountImageUrlCommand
    {
        [DataMember(Name = "image-url", EmitDefaultValue = false)]
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// Body whose only member is a nested Coordinates; when Geolocation is present its Lat and long
    /// are always written, even at 0.
    /// </summary>
    [DataContract(Name = "set-transaction-geolocation-command", Namespace = "account-data")]
    public class SetTransactionGeolocationCommand
    {
        [DataMember(Name = "geolocation", EmitDefaultValue = false)]
        public Coordinates Geolocation { get; set; }
    }

    [DataContract(Name = "set-transaction-image-url-command", Namespace = "account-data")]
    public class SetTransactionImageUrlCommand
    {
        [DataMember(Name = "image-url", EmitDefaultValue = false)]
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// Reference to a standing order, nested in Transaction.StandingOrder.
    /// </summary>
    [Serializable]
    [DataContract(Name = "standing-order", Namespace = "account-data")]
    public class StandingOrder
    {
        [DataMember(Name = "order-id", EmitDefaultValue = false)]
        public string OrderId { get; set; }

        [DataMember(Name = "friendly-name", EmitDefaultValue = false)]
        public string FriendlyName { get; set; }
    }

    /// <summary>
    /// Statement header returned by IStatementsManager. Every member is a string or a nullable
    /// type, so any field left unset is omitted rather than serialized as 0 or as a minimum date.
    /// </summary>
    [Serializable]
    [DataContract(Name = "statement", Namespace = "account-data")]
    public class Statement
    {
        [DataMember(Name = "statement-id", EmitDefaultValue = false)]
        public string StatementId { get; set; }

        [DataMember(Name = "from-date", EmitDefaultValue = false)]
        public DateTime? FromDate { get; set; }

        [DataMember(Name = "to-date", EmitDefaultValue = false)]
        public DateTime? ToDate { get; set; }

        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "sequence-number", EmitDefaultValue = false)]
        public decimal? SequenceNumber { get; set; }

        [DataMember(Name = "generated", EmitDefaultValue = false)]
        public DateTime? Generated { get; set; }

        [DataMember(Name = "document", EmitDefaultValue = false)]
        public string Document { get; set; }

        [DataMember(Name = "total-credits", EmitDefaultValue = false)]
        public decimal? TotalCredits { get; set; }

        [DataMember(Name = "total-debits", EmitDefaultValue = false)]
        public decimal? TotalDebits { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        [DataMember(Name = "opening-balance", EmitDefaultValue = false)]
        public decimal? OpeningBalance { get; set; }

        [DataMember(Name = "closing-balance", EmitDefaultValue = false)]
        public decimal? ClosingBalance { get; set; }
    }

    /// <summary>
    /// Central record returned by ITransactionsManager.Get and Sync and inside PagedTransactions.
    /// The flat fields describe the booking; the nested objects add type-specific detail and each
    /// is left out when null, so readers must null-check every block before use.
    /// </summary>
    [Serializable]
    [DataContract(Name = "transaction", Namespace = "account-data")]
    public class Transaction
    {
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "transaction-id", EmitDefaultValue = false)]
        public string TransactionId { get; set; }

        [DataMember(Name = "instruction-id", EmitDefaultValue = false)]
        public string InstructionId { get; set; }

        [DataMember(Name = "statement-number", EmitDefaultValue = false)]
        public string StatementNumber { get; set; }

        [DataMember(Name = "source", EmitDefaultValue = false)]
        public string Source { get; set; }

        /// <summary>
        /// Nullable amounts: 0m is written, null is omitted; AmountLocal follows the same rule.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public decimal? Amount { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = false)]
        public string Direction { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "amount-local", EmitDefaultValue = false)]
        public decimal? AmountLocal { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        [DataMember(Name = "value-date", EmitDefaultValue = false)]
        public DateTime? ValueDate { get; set; }

        [DataMember(Name = "book-date", EmitDefaultValue = false)]
        public DateTime? BookDate { get; set; }

        [DataMember(Name = "transaction-time", EmitDefaultValue = false)]
        public DateTime? TransactionTime { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "transaction-code", EmitDefaultValue = false)]
        public string TransactionCode { get; set; }

        [DataMember(Name = "transaction-kind", EmitDefaultValue = false)]
        public string TransactionKind { get; set; }

        /// <summary>
        /// Held as a string rather than DateTime, so whatever value is set is passed through as-is
        /// and never parsed or reformatted by the serializer.
        /// </summary>
        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }

        [DataMember(Name = "exchange", EmitDefaultValue = false)]
        public ExchangeOrder Exchange { get; set; }

        [DataMember(Name = "transfer", EmitDefaultValue = false)]
        public Transfer Transfer { get; set; }

        [DataMember(Name = "card", EmitDefaultValue = false)]
        public CardTransaction Card { get; set; }

        [DataMember(Name = "branch", EmitDefaultValue = false)]
        public BranchTransaction Branch { get; set; }

        [DataMember(Name = "standing-order", EmitDefaultValue = false)]
        public StandingOrder StandingOrder { get; set; }

        /// <summary>
        /// Same Coordinates type that SetTransactionGeolocationCommand sends; once the object is
        /// present, Lat and long appear even when 0.
        /// </summary>
        [DataMember(Name = "coordinates", EmitDefaultValue = false)]
        public Coordinates Coordinates { get; set; }

        [DataMember(Name = "media", EmitDefaultValue = false)]
        public Media Media { get; set; }

        [DataMember(Name = "pfm", EmitDefaultValue = false)]
        public Pfm Pfm { get; set; }

        [DataMember(Name = "party", EmitDefaultValue = false)]
        public Party Party { get; set; }
    }

    /// <summary>
    /// Transfer detail in Transaction.Transfer, laid out symmetrically: creditor and debtor each
    /// have name, Address, account and bank, plus a reference. InstructedAmount is a Currency, so
    /// once it is present its amount is written even when 0.
    /// </summary>
    [Serializable]
    [DataContract(Name = "transfer", Namespace = "account-data")]
    public class Transfer
    {
        [DataMember(Name = "transfer-id", EmitDefaultValue = false)]
        public string TransferId { get; set; }

        [DataMember(Name = "origination-channel", EmitDefaultValue = false)]
        public string OriginationChannel { get; set; }

        [DataMember(Name = "creditor-name", EmitDefaultValue = false)]
        public string CreditorName { get; set; }

        [DataMember(Name = "creditor-address", EmitDefaultValue = false)]
        public Address CreditorAddress { get; set; }

        [DataMember(Name = "creditor-account", EmitDefaultValue = false)]
        public string CreditorAccount { get; set; }

        [DataMember(Name = "creditor-bank", EmitDefaultValue = false)]
        public string CreditorBank { get; set; }

        [DataMember(Name = "debtor-name", EmitDefaultValue = false)]
        public string DebtorName { get; set; }

        [DataMember(Name = "debtor-address", EmitDefaultValue = false)]
        public Address DebtorAddress { get; set; }

        [DataMember(Name = "debtor-account", EmitDefaultValue = false)]
        public string DebtorAccount { get; set; }

        [DataMember(Name = "debtor-bank", EmitDefaultValue = false)]
        public string DebtorBank { get; set; }

        [DataMember(Name = "purpose", EmitDefaultValue = false)]
        public string Purpose { get; set; }

        [DataMember(Name = "purpose-code", EmitDefaultValue = false)]
        public string PurposeCode { get; set; }

        [DataMember(Name = "mandate-id", EmitDefaultValue = false)]
        public string MandateId { get; set; }

        [DataMember(Name = "transfer-kind", EmitDefaultValue = false)]
        public string TransferKind { get; set; }

        [DataMember(Name = "debtor-reference", EmitDefaultValue = false)]
        public string DebtorReference { get; set; }

        [DataMember(Name = "creditor-reference", EmitDefaultValue = false)]
        public string CreditorReference { get; set; }

        [DataMember(Name = "instructed-amount", EmitDefaultValue = false)]
        public Currency InstructedAmount { get; set; }
    }
}

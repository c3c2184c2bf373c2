// Stand-in for the bank's REST back end and identity server, which can't be had here: the bank's
// state, in memory, seeded at start from seed.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Classifications;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration;
using BelneTo.Rest.DialogAPI.DataContracts.Models.LocalizationStrings;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Settings;
using BelneTo.Rest.DialogAPI.DataContracts.Models.UI;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.IdentityAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using BelneTo.Rest.ProductAPI.DataContracts.Models;
using Newtonsoft.Json;
using Contact = BelneTo.Rest.DialogAPI.DataContracts.Models.Contact;
using Party = BelneTo.Rest.PartyAPI.DataContracts.Models.Party;
using Language = BelneTo.Rest.DialogAPI.DataContracts.Models.UI.Language;
using ExchangeOrder = BelneTo.Rest.ExchangeAPI.DataContracts.Models.ExchangeOrder;
using Folder = BelneTo.Rest.ContentAPI.DataContracts.Models.Folder;

namespace BankServer
{
    public class Client
    {
        [JsonProperty("client-id")] public string ClientId { get; set; }
        [JsonProperty("client-secret")] public string ClientSecret { get; set; }
        [JsonProperty("grant-types")] public List<string> GrantTypes { get; set; }
        [JsonProperty("scopes")] public List<string> Scopes { get; set; }
    }

    public class Login
    {
        [JsonProperty("password")] public string Password { get; set; }
        [JsonProperty("user")] public User User { get; set; }
        // The token activation code the bank issued to the user (client part, then code part).
        [JsonProperty("activation-code")] public string ActivationCode { get; set; }
    }

    /// <summary>
    /// A content item; one with an owner is given only to that customer or a party acting for it.
    /// </summary>
    public class Document
    {
        [JsonProperty("repository")] public string Repository { get; set; }
        [JsonProperty("folder")] public string Folder { get; set; }
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("owner")] public string Owner { get; set; }
        [JsonProperty("content-type")] public string ContentType { get; set; }
        [JsonProperty("content")] public byte[] Content { get; set; }
    }

    /// <summary>
    /// What the app reads of a maintenance notice (it has no contract in the REST part).
    /// </summary>
    public class MaintenanceInfo
    {
        public string ApplicationType { get; set; }
        public string Message { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
    }

    /// <summary>
    /// A card order the bank took: a blockade, a replacement or a PIN change.
    /// </summary>
    public class CardOrder
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("kind")] public string Kind { get; set; }
        [JsonProperty("card-number")] public string CardNumber { get; set; }
        [JsonProperty("reason")] public string Reason { get; set; }
        [JsonProperty("description")] public string Description { get; set; }
        [JsonProperty("created")] public DateTime Created { get; set; }
    }

    /// <summary>
    /// The fee of a service on the arrangements of one product.
    /// </summary>
    public class ServiceFee
    {
        [JsonProperty("service-code")] public string ServiceCode { get; set; }
        [JsonProperty("product-code")] public string ProductCode { get; set; }
        [JsonProperty("amount")] public decimal Amount { get; set; }
        [JsonProperty("currency")] public string Currency { get; set; }
    }

    public class Store
    {
        [JsonProperty("clients")] public List<Client> Clients { get; set; }
        [JsonProperty("logins")] public List<Login> Logins { get; set; }
        [JsonProperty("parties")] public List<Party> Parties { get; set; }
        [JsonProperty("arrangements")] public List<Arrangement> Arrangements { get; set; }
        [JsonProperty("accounts")] public List<Account> Accounts { get; set; }
        [JsonProperty("transactions")] public List<Transaction> Transactions { get; set; }
        [JsonProperty("statements")] public List<Statement> Statements { get; set; }
        [JsonProperty("issued-devices")] public List<IssuedDevice> IssuedDevices { get; set; }
        [JsonProperty("owned-devices")] public List<OwnedDevice> OwnedDevices { get; set; }
        [JsonProperty("activity-permissions")] public Dictionary<string, List<ActivityPermission>> ActivityPermissions { get; set; }
        [JsonProperty("user-settings")] public List<UserSettings> UserSettings { get; set; }
        [JsonProperty("messages")] public List<MailboxMessage> Messages { get; set; }
        [JsonProperty("documents")] public List<Document> Documents { get; set; }
        [JsonProperty("facilities")] public List<Facility> Facilities { get; set; }
        [JsonProperty("exchange-rate-lists")] public List<ExchangeRateList> ExchangeRateLists { get; set; }
        [JsonProperty("local-currency")] public string LocalCurrency { get; set; }
        [JsonProperty("exchange-fee-rate")] public decimal ExchangeFeeRate { get; set; }
        [JsonProperty("exchange-orders")] public List<ExchangeOrder> ExchangeOrders { get; set; } = new List<ExchangeOrder>();
        [JsonIgnore] public List<Offer> ExchangeOffers { get; } = new List<Offer>();
        [JsonProperty("products")] public List<Product> Products { get; set; }
        [JsonProperty("faq")] public Dictionary<int, List<Faq>> Faq { get; set; }
        [JsonProperty("faq-categories")] public Dictionary<int, List<Category>> FaqCategories { get; set; }
        [JsonProperty("contacts")] public List<Contact> Contacts { get; set; }
        [JsonProperty("configuration")] public List<ConfigurationItem> Configuration { get; set; }
        [JsonProperty("localization")] public List<LocalizedValue> Localization { get; set; }
        [JsonProperty("languages")] public List<Language> Languages { get; set; }
        [JsonProperty("application-menu")] public List<ApplicationType> ApplicationMenu { get; set; }
        [JsonProperty("maintenance-info-messages")] public List<MaintenanceInfo> MaintenanceInfoMessages { get; set; }
        [JsonProperty("purpose-codes")] public List<BelneTo.Rest.PaymentAPI.DataContracts.Models.PurposeCode> PurposeCodes { get; set; }
        [JsonProperty("countries")] public List<BelneTo.Rest.ReferenceAPI.DataContracts.Models.Country> Countries { get; set; }
        [JsonProperty("transfers")] public List<BelneTo.Rest.PaymentAPI.DataContracts.Models.Transfer> Transfers { get; set; }
        [JsonProperty("drafts")] public List<OwnedDraft> Drafts { get; set; }
        [JsonProperty("notification-groups")] public List<NotificationGroup> NotificationGroups { get; set; }
        [JsonProperty("product-documentation")] public List<ProductDocumentation> ProductDocumentation { get; set; }
        [JsonProperty("product-conditions")] public Dictionary<string, ProductConditions> ProductConditions { get; set; }
        [JsonProperty("bundled-products")] public List<ProductBundle> BundledProducts { get; set; }
        [JsonProperty("folders")] public List<Folder> Folders { get; set; } = new List<Folder>();
        [JsonProperty("personal-beneficiaries")] public Dictionary<string, List<Beneficiary>> PersonalBeneficiaries { get; set; }
        [JsonProperty("public-beneficiaries")] public List<Beneficiary> PublicBeneficiaries { get; set; }
        [JsonProperty("notification-preferences")] public List<Preference> NotificationPreferences { get; set; }

        /// <summary>The SMS code last issued to each user (by user id), until it is used.</summary>
        [JsonIgnore] public Dictionary<string, string> SmsOtpCodes { get; } = new Dictionary<string, string>();
        [JsonProperty("card-limits")] public Dictionary<string, List<Limit>> CardLimits { get; set; }
        [JsonProperty("card-switches")] public Dictionary<string, List<AccessSwitch>> CardSwitches { get; set; }
        [JsonProperty("card-orders")] public List<CardOrder> CardOrders { get; set; } = new List<CardOrder>();
        [JsonProperty("classifications")] public Dictionary<string, ClassificationCodes> Classifications { get; set; }
        [JsonProperty("service-fees")] public List<ServiceFee> ServiceFees { get; set; }
        [JsonProperty("administrative-divisions")] public List<AdministrativeDivision> AdministrativeDivisions { get; set; }
        [JsonProperty("places")] public List<Place> Places { get; set; }
        [JsonProperty("streets")] public List<Street> Streets { get; set; }
        [JsonProperty("issuers")] public List<BelneTo.Rest.BillPresentmentAPI.DataContracts.Models.Issuer> Issuers { get; set; }
        [JsonProperty("subscriptions")] public Dictionary<string, List<BelneTo.Rest.BillPresentmentAPI.DataContracts.Models.Subscription>> Subscriptions { get; set; }
        [JsonProperty("bills")] public List<BelneTo.Rest.BillPresentmentAPI.DataContracts.Models.Bill> Bills { get; set; }
        [JsonProperty("standing-orders")] public List<BelneTo.Rest.PaymentAPI.DataContracts.Models.StandingOrder> StandingOrders { get; set; }

        public static Store Load(string path)
        {
            return Json.Read<Store>(File.ReadAllText(path));
        }

        public Party Party(string number)
        {
            return this.Parties.FirstOrDefault(p => p.PartyNumber == number);
        }

        /// <summary>
        /// The user's own party and every party it is related to.
        /// </summary>
        public List<string> PartiesOf(User user)
        {
            var numbers = new List<string> { user.CustomerNumber };
            numbers.AddRange(this.Party(user.CustomerNumber)?.Relationships?.Select(r => r.ToParty?.Number) ?? Enumerable.Empty<string>());
            return numbers;
        }

        public IEnumerable<Arrangement> ArrangementsOf(string partyNumber)
        {
            return this.Arrangements.Where(a => a.Parties?.Any(p => p.PartyNumber == partyNumber) == true);
        }

        public bool HoldsAccount(string partyNumber, string accountNumber)
        {
            return this.ArrangementsOf(partyNumber).Any(a => a.Accounts?.Any(x => x.AccountNumber == accountNumber) == true);
        }
    }
}

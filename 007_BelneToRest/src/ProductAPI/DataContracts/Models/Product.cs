using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Basic product object.
    /// </summary>
    [Serializable]
    [DataContract(Name = "product", Namespace = "product")]
    [KnownType(typeof(CardAccessProduct))]
    [KnownType(typeof(CurrentAccountProduct))]
    [KnownType(typeof(DemandDepositProduct))]
    [KnownType(typeof(ElectronicAccessProduct))]
    [KnownType(typeof(OverdraftFacilityProduct))]
    [KnownType(typeof(TermLoanProduct))]
    [KnownType(typeof(TermDepositProduct))]
    [KnownType(typeof(CreditFacilityProduct))]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    [XmlInclude(typeof(CreditFacilityProduct))]
    [XmlInclude(typeof(CardAccessProduct))]
    [XmlInclude(typeof(CurrentAccountProduct))]
    [XmlInclude(typeof(DemandDepositProduct))]
    [XmlInclude(typeof(ElectronicAccessProduct))]    
    [XmlInclude(typeof(OverdraftFacilityProduct))]
    [XmlInclude(typeof(TermLoanProduct))]    
    [XmlInclude(typeof(TermDepositProduct))]    
    public class Product
    {
        /// <summary>
        /// Product type ep: Account, Loan, Card
        /// </summary>
        [Discriminator]
        [DataMember(Name = "kind")]
        public string Kind { get; set; }

        /// <summary>
        /// The identifier of product.
        /// </summary>
        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }

        /// <summary>
        /// The name of product.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// The description of product.
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// The short market features description of product which is commonly shown on front-end user interface.
        /// </summary>
        [DataMember(Name = "market-features", EmitDefaultValue = false)]
        public string MarketFeatures { get; set; }

        /// <summary>
        /// Total product benefits information.
        /// </summary>
        [DataMember(Name = "benefits-info", EmitDefaultValue = false)]
        public string BenefitsInfo { get; set; }

        /// <summary>
        /// The family name (product line).
        /// </summary>
        [DataMember(Name = "family-name", EmitDefaultValue = false)]
        public string FamilyName { get; set; }

        /// <summary>
        /// One of defined product statuses.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Primary market segment name (retail, microcredit, etc).
        /// </summary>
        [DataMember(Name = "primary-market-segment-name", EmitDefaultValue = false)]
        public string PrimaryMarketSegmentName { get; set; }

        /// <summary>
        /// Indicates is product is package or single product.
        /// </summary>
        [DataMember(Name = "is-package", EmitDefaultValue = false)]
        public bool? IsPackage { get; set; }

        /// <summary>
        /// Product image URL.
        /// </summary>
        [DataMember(Name = "image-utl", EmitDefaultValue = false)]
        public string ImageUtl { get; set; }

        /// <summary>
        /// Product cover image URL.
        /// </summary>
        [DataMember(Name = "cover-image-url", EmitDefaultValue = false)]
        public string CoverImageUrl { get; set; }

        /// <summary>
        /// The short description of the application process.
        /// </summary>
        [DataMember(Name = "application-process-description", EmitDefaultValue = false)]
        public string ApplicationProcessDescription { get; set; }

        /// <summary>
        /// List of required documents for application.
        /// </summary>
        [DataMember(Name = "required-documentation", EmitDefaultValue = false)]
        public string RequiredDocumentation { get; set; }

        /// <summary>
        /// The code that indicates which marketing campaign does this product belongs to.
        /// </summary>
        [DataMember(Name = "campaign-code", EmitDefaultValue = false)]
        public string CampaignCode { get; set; }

        /// <summary>
        /// From which day product application is open.
        /// </summary>
        [DataMember(Name = "availability-start", EmitDefaultValue = false)]
        public DateTime? AvailabilityStart { get; set; }

        /// <summary>
        /// Product primary currency identifier.
        /// </summary>
        [DataMember(Name = "primary-currency", EmitDefaultValue = false)]
        public string PrimaryCurrency { get; set; }

        /// <summary>
        /// Product currencies.
        /// </summary>
        [DataMember(Name = "allowed-currencies", EmitDefaultValue = false)]
        public List<string> AllowedCurrencies { get; set; }

        /// <summary>
        /// Maximal credit or deposit amount.
        /// </summary>
        [DataMember(Name = "maximal-amount", EmitDefaultValue = false)]
        public Currency MaximalAmount { get; set; }

        /// <summary>
        /// Minimal credit or deposit amount.
        /// </summary>
        [DataMember(Name = "minimal-amount", EmitDefaultValue = false)]
        public Currency MinimalAmount { get; set; }

        /// <summary>
        /// Product recommendation
        /// </summary>
        [DataMember(Name = "is-recommended")]
        public bool? IsRecommended { get; set; }
    }
}

using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Fields shared by the deposit and lending offer texts. Every value is a preformatted display
    /// string, so rates keep a comma decimal mark and a percent sign, as in "15,45 %", and must not
    /// be parsed as numbers.
    /// </summary>
    [DataContract(Name = "common-offer-text", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class CommonOfferText
    {
        /// <summary>
        /// Name of the bank(offerer)
        /// </summary>
        [DataMember(Name="bank-name", EmitDefaultValue=false)]
        public string BankName { get; set; }

        /// <summary>
        /// Adress of the bank(offerer)
        /// </summary>
        [DataMember(Name="bank-addres", EmitDefaultValue=false)]
        public string BankAddres { get; set; }

        /// <summary>
        /// Customers' full name
        /// Same as in Application Type description
        /// </summary>
        [DataMember(Name="customer-name", EmitDefaultValue=false)]
        public string CustomerName { get; set; }

        /// <summary>
        /// Customer's address as one preformatted string, not the structured PostalAddress used in
        /// ApplicantInfo.
        /// </summary>
        [DataMember(Name="customer-address", EmitDefaultValue=false)]
        public string CustomerAddress { get; set; }

        /// <summary>
        /// Unique Customer identification number
        /// </summary>
        [DataMember(Name="personal-id-number", EmitDefaultValue=false)]
        public string PersonalIdNumber { get; set; }

        /// <summary>
        /// Descriptive name of type of an agreement
        /// Available Values on Demand
        /// CustomerCareService.Product.CreditProvision.DisplayName, CustomerCareService.Product.TimeDeposit.DisplayName, CustomerCare.Product.DemandDeposit.DisplayName, CustomerCareService.Product.RegularSavings.DisplayName
        /// </summary>
        [DataMember(Name="product-display-name", EmitDefaultValue=false)]
        public string ProductDisplayName { get; set; }

        /// <summary>
        /// Total number of Months
        /// Should Be Displayed in Dynamic Grid as: &lt; NumOfMonths value &gt; months ( &lt; NumOfYears value &gt; years)  &lt; NumOfMonths value &gt; months 
        /// If it is a Deposit representing Show it as ”No predefined term”
        /// </summary>
        [DataMember(Name="term", EmitDefaultValue=false)]
        public string Term { get; set; }

        /// <summary>
        /// ISO Currency code
        /// </summary>
        [DataMember(Name="currency", EmitDefaultValue=false)]
        public string Currency { get; set; }

        /// <summary>
        /// Representation in percentage,  NumberWithoutPercentSign % , example: Nominal interest rate	15,45 %
        /// </summary>
        [DataMember(Name="nominal-interest-rate", EmitDefaultValue=false)]
        public string NominalInterestRate { get; set; }

        /// <summary>
        /// Representation in percentage,  NumberWithoutPercentSign % , example: Annual true percent rate	17,03 %
        /// </summary>
        [DataMember(Name="effective-interest-rate", EmitDefaultValue=false)]
        public string EffectiveInterestRate { get; set; }

        /// <summary>
        /// Descriptive text representing on what bases effective interest rate is calculated 
        /// </summary>
        [DataMember(Name="interest-calculation-method", EmitDefaultValue=false)]
        public string InterestCalculationMethod { get; set; }

        /// <summary>
        /// Descriptive text representing costs representing in calculation of nominal interest rate.
        /// </summary>
        [DataMember(Name="related-costs", EmitDefaultValue=false)]
        public string RelatedCosts { get; set; }

        /// <summary>
        /// Conditions of early termination that can be taken from product types, example;
        /// There is no fee on early termination
        /// 
        /// or
        /// 
        /// There is a fee on early termination and in this case fee is 1% from early repayment (could be from more fees..)
        /// </summary>
        [DataMember(Name="early-termination-conditions", EmitDefaultValue=false)]
        public string EarlyTerminationConditions { get; set; }

        /// <summary>
        /// Contact point for handling complaints
        /// </summary>
        [DataMember(Name="complaint-contact-point", EmitDefaultValue=false)]
        public string ComplaintContactPoint { get; set; }
    }
}

using System;
using System.Collections.Generic;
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
    /// Description of a specific Application Applicant.
    /// </summary>
    [DataContract(Name = "applicant-info", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class ApplicantInfo
    {
        /// <summary>
        /// Customer number in the Bank
        /// </summary>
        [DataMember(Name="customer-number", EmitDefaultValue=false)]
        public string CustomerNumber { get; set; }
    
        /// <summary>
        /// Customers' mothers maiden name.
        /// </summary>
        [DataMember(Name="mothers-maiden-name", EmitDefaultValue=false)]
        public string MothersMaidenName { get; set; }
    
        /// <summary>
        /// Applicants' relationship status.
        /// * single
        /// * married
        /// * divorced
        /// * widow
        /// * partner
        /// * separated
        /// </summary>
        [DataMember(Name="marital-status", EmitDefaultValue=false)]
        public string MaritalStatus { get; set; }
    
        /// <summary>
        /// Highest level of completed education.
        /// * Higher Vocational School
        /// * University Education
        /// * Post Graduate Studies/MA/PhD/MBA
        /// * Secondary General Education
        /// * Secondary Economics School
        /// * Secondary Trade School
        /// * Secondary Electrical Engineering School
        /// * Secondary Hairdressing School
        /// * Other Secondary School
        /// * Primary School General Education
        /// * Other Primary Education
        /// * No Education
        /// </summary>
        [DataMember(Name="highest-education", EmitDefaultValue=false)]
        public string HighestEducation { get; set; }
    
        /// <summary>
        /// Free-text code describing the applicant's housing situation. This class defines no set
        /// of allowed values, so the service decides which values it accepts.
        /// </summary>
        [DataMember(Name="home-ownership", EmitDefaultValue=false)]
        public string HomeOwnership { get; set; }
    
        /// <summary>
        /// Start of residence at the current address. Null means not supplied, and the member is
        /// then omitted from the payload.
        /// </summary>
        [DataMember(Name="residence-from-date", EmitDefaultValue=false)]
        public DateTime? ResidenceFromDate { get; set; }

        /// <summary>
        /// Structured postal address, separate from the free-form Address type used elsewhere in
        /// this contract.
        /// </summary>
        [DataMember(Name="current-address", EmitDefaultValue=false)]
        public PostalAddress CurrentAddress { get; set; }

        /// <summary>
        /// Phone number.
        /// </summary>
        [DataMember(Name="home-phone-number", EmitDefaultValue=false)]
        public TelecommunicationNumber HomePhoneNumber { get; set; }

        /// <summary>
        /// One entry per employment, so an applicant can hold several jobs at once. A null list is
        /// omitted from the payload.
        /// </summary>
        [DataMember(Name="employment", EmitDefaultValue=false)]
        public List<EmploymentInfo> Employment { get; set; }

        /// <summary>
        /// Total work experience
        /// </summary>
        [DataMember(Name="total-work-period", EmitDefaultValue=false)]
        public string TotalWorkPeriod { get; set; }

        /// <summary>
        /// List of regular monthly incomes.
        /// </summary>
        [DataMember(Name="regular-income", EmitDefaultValue=false)]
        public List<Income> RegularIncome { get; set; }

        /// <summary>
        /// List of incomes that are sporadic in nature.
        /// </summary>
        [DataMember(Name="additional-incomes", EmitDefaultValue=false)]
        public List<Income> AdditionalIncomes { get; set; }

        /// <summary>
        /// Total additional income per month.
        /// </summary>
        [DataMember(Name="total-additional-income", EmitDefaultValue=false)]
        public Currency TotalAdditionalIncome { get; set; }
    
        /// <summary>
        /// Null means unknown and is omitted from the payload, while false is sent as an explicit
        /// no.
        /// </summary>
        [DataMember(Name="income-tax-payer", EmitDefaultValue=false)]
        public bool? IncomeTaxPayer { get; set; }

        /// <summary>
        /// Sum of all regular monthly expenses.
        /// </summary>
        [DataMember(Name="total-monthly-deductions", EmitDefaultValue=false)]
        public Currency TotalMonthlyDeductions { get; set; }

        /// <summary>
        /// Sum of all incomes in an Applicants household.
        /// </summary>
        [DataMember(Name="total-household-income", EmitDefaultValue=false)]
        public Currency TotalHouseholdIncome { get; set; }
    
        /// <summary>
        /// The household counts below are nullable, so an unknown value is omitted rather than sent
        /// as zero. Nothing in this class checks that they add up to the household size.
        /// </summary>
        [DataMember(Name="size-of-household", EmitDefaultValue=false)]
        public int? SizeOfHousehold { get; set; }
    
        /// <summary>
        /// The misspelled JSON name "employed-houshold-members" is part of the wire contract.
        /// Correcting the spelling would break any client that uses the current name.
        /// </summary>
        [DataMember(Name="employed-houshold-members", EmitDefaultValue=false)]
        public int? EmployedHousholdMembers { get; set; }
    
        /// <summary>
        /// Number of dependent children. Null means not supplied and is omitted from the payload.
        /// </summary>
        [DataMember(Name="dependent-children", EmitDefaultValue=false)]
        public int? DependentChildren { get; set; }
    
        /// <summary>
        /// Number of dependent adults. Null means not supplied and is omitted from the payload.
        /// </summary>
        [DataMember(Name="dependent-adults", EmitDefaultValue=false)]
        public int? DependentAdults { get; set; }
    
        /// <summary>
        /// Free-text ownership code. This class defines no set of allowed values.
        /// </summary>
        [DataMember(Name="car-ownership", EmitDefaultValue=false)]
        public string CarOwnership { get; set; }

        /// <summary>
        /// Optional Additional info
        /// </summary>
        [DataMember(Name="additional-info", EmitDefaultValue=false)]
        public string AdditionalInfo { get; set; }						
    }
}

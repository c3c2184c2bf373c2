using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Employment details for an applicant. Both dates are nullable, so a missing end date is
    /// omitted from the output.
    /// </summary>
    [DataContract(Name="employment-info", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class EmploymentInfo
    {
        /// <summary>
        /// Gets or Sets CompanyIdNumber
        /// </summary>
        [DataMember(Name="company-id-number", EmitDefaultValue=false)]
        public string CompanyIdNumber { get; set; }
    
        /// <summary>
        /// Gets or Sets EmployerName
        /// </summary>
        [DataMember(Name="employer-name", EmitDefaultValue=false)]
        public string EmployerName { get; set; }
    
        /// <summary>
        /// Gets or Sets EmploymentStartDate
        /// </summary>
        [DataMember(Name="employment-start-date", EmitDefaultValue=false)]
        public DateTime? EmploymentStartDate { get; set; }
    
        /// <summary>
        /// Gets or Sets EmploymentEndDate
        /// </summary>
        [DataMember(Name="employment-end-date", EmitDefaultValue=false)]
        public DateTime? EmploymentEndDate { get; set; }
    
        /// <summary>
        /// Gets or Sets PositionCategory
        /// </summary>
        [DataMember(Name="position-category", EmitDefaultValue=false)]
        public string PositionCategory { get; set; }
    
        /// <summary>
        /// Gets or Sets EmploymentType
        /// </summary>
        [DataMember(Name="employment-type", EmitDefaultValue=false)]
        public string EmploymentType { get; set; }
    
        /// <summary>
        /// Gets or Sets EmployerLegalStructure
        /// </summary>
        [DataMember(Name="employer-legal-structure", EmitDefaultValue=false)]
        public string EmployerLegalStructure { get; set; }
    }
}

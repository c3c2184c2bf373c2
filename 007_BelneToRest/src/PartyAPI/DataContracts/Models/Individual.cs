/*
 * Extends Party with the personal data of a natural person: names, gender, birth data,
 * citizenship, legal and marital status, employment and identification documents. Every member
 * added here is omitted from the output when null, and the members inherited from Party are
 * serialized alongside them under the individual contract name.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="individual", Namespace="party")]
    public class Individual : Party
    {
        /// <summary>
        /// FullName is stored separately from GivenName and Surname, and nothing here derives one
        /// from the others. Callers that set them must keep them consistent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="full-name", EmitDefaultValue=false)]
        public string FullName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="given-name", EmitDefaultValue=false)]
        public string GivenName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="surname", EmitDefaultValue=false)]
        public string Surname
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="maiden-name", EmitDefaultValue=false)]
        public string MaidenName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="gender", EmitDefaultValue=false)]
        public string Gender
        {
            get; set; 
        }
        /// <summary>
        /// Nullable, so an unknown birth date is left out instead of being sent as
        /// DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="birth-date", EmitDefaultValue=false)]
        public DateTime? BirthDate
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="place-of-birth", EmitDefaultValue=false)]
        public string PlaceOfBirth
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="country-of-birth", EmitDefaultValue=false)]
        public string CountryOfBirth
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="citizenship", EmitDefaultValue=false)]
        public string Citizenship
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="legal-competency", EmitDefaultValue=false)]
        public string LegalCompetency
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="marital-status", EmitDefaultValue=false)]
        public string MaritalStatus
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="employment-status", EmitDefaultValue=false)]
        public string EmploymentStatus
        {
            get; set; 
        }
        /// <summary>
        /// A single nested Employment object. EmploymentStatus above is an independent string and
        /// is not derived from it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="employment", EmitDefaultValue=false)]
        public Employment Employment { get; set; } /* Ref:Employment */
        /// <summary>
        /// A null list removes the key entirely, while an empty list is still written, so clients
        /// may see either an absent member or an empty collection when there are no documents.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="id-documents", EmitDefaultValue=false)]
        public List<IdentificationDocument> IdDocuments { get; set; }
    }
}

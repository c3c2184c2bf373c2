using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// XmlRoot sets the XML namespace, while the DataContract keeps the short namespace "case"; the
    /// two serializers therefore emit different namespaces.
    /// </summary>
    [XmlRoot(Namespace = "http://bank-services.example/case")]
    [DataContract(Name = "appointment-request", Namespace = "case")]
    public class AppointmentRequest : CaseModel
    {
        /// <summary>
        /// Gets or sets the code of the branch for which the appointment is requested
        /// </summary>
        [DataMember(Name = "branch-code", EmitDefaultValue = false)]
        public string BranchCode { get; set; }
        
        /// <summary>
        /// Gets or sets the email address of the customer
        /// </summary>
        [DataMember(Name = "customer-email", EmitDefaultValue = false)]
        public string CustomerEmail { get; set; }
        
        /// <summary>
        /// Gets or sets the phone number of the customer
        /// </summary>
        [DataMember(Name = "customer-phone-number", EmitDefaultValue = false)]
        public string CustomerPhoneNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the time of the appointment
        /// </summary>
        [DataMember(Name = "appointment-time", EmitDefaultValue = false)]
        public DateTime? AppointmentTime { get; set; }
    }
}

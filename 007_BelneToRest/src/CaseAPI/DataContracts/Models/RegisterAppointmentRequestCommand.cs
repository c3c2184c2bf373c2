using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// XmlRoot gives XML output a namespace that differs from the short DataContract one. Unlike
    /// the appointment request model it carries customer name and number.
    /// </summary>
    [XmlRoot(Namespace = "http://bank-services.example/case")]
    [DataContract(Name = "register-appointment-request-command", Namespace = "case")]
    public class RegisterAppointmentRequestCommand
    {
        /// <summary>
        /// Gets or sets the code of the branch for which the appointment is requested
        /// </summary>
        [DataMember(Name = "branch-code", EmitDefaultValue = false)]
        public string BranchCode { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the customer
        /// </summary>
        [DataMember(Name = "customer-name", EmitDefaultValue = false)]
        public string CustomerName { get; set; }
        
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
        
        /// <summary>
        /// Gets or sets the number of the customer
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
    }
}

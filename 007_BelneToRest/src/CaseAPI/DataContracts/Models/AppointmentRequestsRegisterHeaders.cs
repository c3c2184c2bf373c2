/*
 * Carries the Location response header for the appointment-request register operation. The member
 * name is the raw header name, and XmlRoot sets the XML namespace for XmlSerializer output.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    [XmlRoot(Namespace = "http://bank-services.example/case")]
    [DataContract(Name = "AppointmentRequests-Register-Headers", Namespace = "case")]
    public class AppointmentRequestsRegisterHeaders
    {
        /// <summary>
        /// Gets or sets the raw header name: `Location`.
        /// </summary>
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}

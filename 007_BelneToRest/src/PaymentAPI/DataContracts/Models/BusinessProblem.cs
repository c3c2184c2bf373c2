/*
 * Carries a problem report as three strings, problem, message and details, in the business-problem
 * contract. Each is dropped from output when null, so a report with only Problem set serializes to
 * a single key.
 */
using System;
using System.Runtime.Serialization;


using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    [Serializable]
    [DataContract (Name = "business-problem", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class BusinessProblem
    {
        [DataMember(Name="problem", EmitDefaultValue=false)]    public string Problem { get; set; }
        [DataMember(Name="message", EmitDefaultValue=false)]    public string Message { get; set; }
        [DataMember(Name="details", EmitDefaultValue=false)]    public string Details { get; set; }
    }
}

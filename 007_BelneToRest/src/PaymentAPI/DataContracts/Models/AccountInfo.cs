/*
 * Describes one account of a beneficiary as the account-info data contract; Beneficiary and
 * CreateBeneficiaryCommand both hold lists of it. Every member is a string with
 * EmitDefaultValue=false, so a null member is left out of serialized output instead of being
 * written as null.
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
    [DataContract (Name = "account-info", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class AccountInfo
    {
        [DataMember(Name="account-number", EmitDefaultValue=false)]    public string AccountNumber { get; set; }
        /// <summary>
        /// Kind is the only member of this class that carries the Discriminator attribute, so kind
        /// is the serialized key that attribute singles out.
        /// </summary>
        [DataMember(Name="kind", EmitDefaultValue=false)]    [Discriminator]    public string Kind { get; set; }
        [DataMember(Name="currency", EmitDefaultValue=false)]    public string Currency { get; set; }
        [DataMember(Name="bank-name", EmitDefaultValue=false)]    public string BankName { get; set; }
        [DataMember(Name="swift-code", EmitDefaultValue=false)]    public string SwiftCode { get; set; }
        [DataMember(Name="country-code", EmitDefaultValue=false)]    public string CountryCode { get; set; }
    }
}

/*
 * Carries the input for creating a beneficiary: the same fields as Beneficiary without
 * BeneficiaryId, and with IsTrusted as a plain bool. The address, accounts and identifiers reuse
 * the Address, AccountInfo and PartyIdentifier contracts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    [Serializable]
    [DataContract (Name = "create-beneficiary-command", Namespace = "payment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class CreateBeneficiaryCommand 
    {
        [DataMember(Name="name", EmitDefaultValue=false)]    public string Name { get; set; }
        [DataMember(Name="nickname", EmitDefaultValue=false)]    public string Nickname { get; set; }
        [DataMember(Name="address", EmitDefaultValue=false)]    public Address Address { get; set; }
        [DataMember(Name="image-url", EmitDefaultValue=false)]    public string ImageUrl { get; set; }
        /// <summary>
        /// A bool cannot be null and EmitDefaultValue is true, so is-trusted is always written. A
        /// payload that leaves the key out deserializes with IsTrusted at false.
        /// </summary>
        [DataMember(Name="is-trusted", EmitDefaultValue=true)]    public bool IsTrusted { get; set; }
        [DataMember(Name="accounts", EmitDefaultValue=false)]    public List<AccountInfo> Accounts { get; set; }
        [DataMember(Name="identifiers", EmitDefaultValue=false)]    public List<PartyIdentifier> Identifiers { get; set; }
    }
}

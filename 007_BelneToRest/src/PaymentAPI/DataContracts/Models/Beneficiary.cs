/*
 * Represents a stored beneficiary as the API returns it: identity, display data, an address, and
 * lists of accounts and party identifiers. It mirrors CreateBeneficiaryCommand with an added
 * BeneficiaryId. Every member is omitted from output while it holds its default value.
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
    [DataContract (Name = "beneficiary", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class Beneficiary
    {
        [DataMember(Name="beneficiary-id", EmitDefaultValue=false)]    public string BeneficiaryId { get; set; }
        [DataMember(Name="name", EmitDefaultValue=false)]    public string Name { get; set; }
        [DataMember(Name="nickname", EmitDefaultValue=false)]    public string Nickname { get; set; }
        [DataMember(Name="address", EmitDefaultValue=false)]    public Address Address { get; set; }
        [DataMember(Name="image-url", EmitDefaultValue=false)]    public string ImageUrl { get; set; }
        /// <summary>
        /// IsTrusted is nullable, so only null counts as the default and is omitted; an explicit
        /// false is still serialized. CreateBeneficiaryCommand uses a plain bool here, which cannot
        /// be null.
        /// </summary>
        [DataMember(Name="is-trusted", EmitDefaultValue=false)]    public bool? IsTrusted { get; set; }
        /// <summary>
        /// A null list is omitted, but an empty list is not null and is written as an empty
        /// collection.
        /// </summary>
        [DataMember(Name="accounts", EmitDefaultValue=false)]    public List<AccountInfo> Accounts { get; set; }
        [DataMember(Name="identifiers", EmitDefaultValue=false)]    public List<PartyIdentifier> Identifiers { get; set; }
    }
}

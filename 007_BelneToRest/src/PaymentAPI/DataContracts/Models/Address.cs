/*
 * Holds a postal address as the address data contract. Beneficiaries, the beneficiary command and
 * both transfer types reuse it for debtor, creditor and bank addresses. All three strings use
 * EmitDefaultValue=false, so an Address with only AddressLine set serializes to a single
 * address-line entry.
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
    [DataContract (Name = "address", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class Address
    {
        [DataMember(Name="address-line", EmitDefaultValue=false)]    public string AddressLine { get; set; }
        [DataMember(Name="locality", EmitDefaultValue=false)]    public string Locality { get; set; }
        [DataMember(Name="country", EmitDefaultValue=false)]    public string Country { get; set; }
    }
}

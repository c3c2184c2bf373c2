/*
 * Extends Instruction with a single bill-id member, so a bill payment carries the identifier of
 * the bill on top of whatever Instruction defines.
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
    [DataContract (Name = "bill-payment", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class BillPayment  : Instruction
    {
        [DataMember(Name="bill-id", EmitDefaultValue=false)]    public string BillId { get; set; }
    }
}

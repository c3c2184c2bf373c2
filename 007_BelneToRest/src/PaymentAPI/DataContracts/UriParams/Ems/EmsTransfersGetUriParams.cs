/*
 * Holds the ems-payment-id request parameter for fetching an Ems transfer. Required makes
 * DataAnnotations validation fail when EmsPaymentId is null, empty or only whitespace.
 */
using System;
using System.Runtime.Serialization;


using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams.Ems
{
    [Serializable]
    [DataContract (Name = "ems-transfers-get-uri-params", Namespace = "payment")]
    public class EmsTransfersGetUriParams
    {
        [DataMember(Name="ems-payment-id")]    [Required]    public string EmsPaymentId { get; set; }
    }
}

/*
 * Holds the transfer-id of a cancel request. The id is a free-form string without Required, so a
 * null id passes DataAnnotations validation and is left out when serialized.
 */
using System;
using System.Runtime.Serialization;


using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract (Name = "transfers-cancel-uri-params", Namespace = "payment")]
    public class TransfersCancelUriParams
    {
        [DataMember(Name="transfer-id", EmitDefaultValue=false)]    public string TransferId { get; set; }
    }
}

/*
 * Holds the transfer-id that selects the transfer whose geolocation is set. Only the id lives
 * here, and a null id is left out of serialized output because EmitDefaultValue is false.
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
    [DataContract (Name = "transfers-set-geolocation-uri-params", Namespace = "payment")]
    public class TransfersSetGeolocationUriParams
    {
        [DataMember(Name="transfer-id", EmitDefaultValue=false)]    public string TransferId { get; set; }
    }
}

/*
 * Adds a valute-date to the parameters inherited from TransferPackagesUriParams for updating a
 * transfer package. ValuteDate is a plain DateTime, so when omitted it is DateTime.MinValue and is
 * still written.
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
    [DataContract (Name = "transfer-packages-update-uri-params", Namespace = "payment")]
    public class TransferPackagesUpdateUriParams : TransferPackagesUriParams
    {
        [DataMember(Name="valute-date")]    public DateTime ValuteDate { get; set; }
    }
}

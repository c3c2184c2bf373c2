/*
 * Holds the parameters for exporting transfers: a list of transfer identifiers under transfers,
 * and an output format string. Neither member is validated or dropped when null, so a missing list
 * serializes as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract (Name = "transfers-export-uri-params", Namespace = "payment")]
    public class ExportTransfersUriParams
    {
        [DataMember(Name="transfers")]    public List<string> Transfers { get; set; }
        [DataMember(Name="format")]    public string Format { get; set; }
    }
}

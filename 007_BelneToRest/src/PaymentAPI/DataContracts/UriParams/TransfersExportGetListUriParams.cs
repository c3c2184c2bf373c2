/*
 * Holds the filters for exporting a list of transfers: accounts, kind, statuses, date, value-date
 * and amount ranges, text fields, a latitude, longitude and radius, and the export content type.
 * Compared with TransfersGetListUriParams, it takes a single required Kind instead of a list of
 * kinds and adds ContentType. No member sets EmitDefaultValue, so unset filters are written as
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract (Name = "transfers-export-get-list-uri-params", Namespace = "payment")]
    public class TransfersExportGetListUriParams
    {
        [DataMember(Name="account")]    public string Account { get; set; }
        [DataMember(Name="debtor-account")]    public string DebtorAccount { get; set; }
        /// <summary>
        /// Kind and ContentType carry Required, so DataAnnotations validation rejects a null, empty
        /// or whitespace-only value for either; every other filter may be absent.
        /// </summary>
        [DataMember(Name="kind")]    [Required]    public string Kind { get; set; }
        [DataMember(Name="statuses")]    public List<string> Statuses { get; set; }
        [DataMember(Name="date-from")]    public DateTime? DateFrom { get; set; }
        [DataMember(Name="date-to")]    public DateTime? DateTo { get; set; }
        /// <summary>
        /// Each range bound is a separate nullable value. Nothing here checks that AmountFrom is
        /// not above AmountTo or that DateFrom precedes DateTo.
        /// </summary>
        [DataMember(Name="amount-from")]    public decimal? AmountFrom { get; set; }
        [DataMember(Name="amount-to")]    public decimal? AmountTo { get; set; }
        [DataMember(Name="name")]    public string Name { get; set; }
        [DataMember(Name="value-date-from")]    public DateTime? ValueDateFrom { get; set; }
        [DataMember(Name="value-date-to")]    public DateTime? ValueDateTo { get; set; }
        [DataMember(Name="currency-code")]    public string CurrencyCode { get; set; }
        [DataMember(Name="description")]    public string Description { get; set; }
        [DataMember(Name="latitude")]    public decimal? Latitude { get; set; }
        [DataMember(Name="longitude")]    public decimal? Longitude { get; set; }
        [DataMember(Name="radius")]    public int? Radius { get; set; }
        [DataMember(Name="content-type")]    [Required]    public string ContentType { get; set; }
    }
}

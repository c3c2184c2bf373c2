/*
 * Holds the filters for listing transfers: account and debtor account, lists of kinds and
 * statuses, date, value-date and amount ranges, name, currency, description, and a latitude,
 * longitude and radius. No member is required, so an instance with nothing set passes
 * DataAnnotations validation. The string, list and date filters are omitted from output when null,
 * while the numeric filters are written as null.
 */
using System;
using System.Linq;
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
    [DataContract (Name = "transfers-get-list-uri-params", Namespace = "payment")]
    public class TransfersGetListUriParams
    {
        [DataMember(Name="account", EmitDefaultValue=false)]    public string Account { get; set; }
        [DataMember(Name="debtor-account", EmitDefaultValue=false)]    public string DebtorAccount { get; set; }
        /// <summary>
        /// Kinds and Statuses are lists, so several values can be sent at once. A null list is
        /// omitted; an empty list is written as empty.
        /// </summary>
        [DataMember(Name="kinds", EmitDefaultValue=false)]    public List<string> Kinds { get; set; }
        [DataMember(Name="statuses", EmitDefaultValue=false)]    public List<string> Statuses { get; set; }
        [DataMember(Name="date-from", EmitDefaultValue=false)]    public DateTime? DateFrom { get; set; }
        [DataMember(Name="date-to", EmitDefaultValue=false)]    public DateTime? DateTo { get; set; }
        /// <summary>
        /// AmountFrom, AmountTo, Latitude, Longitude and Radius set EmitDefaultValue=true, which is
        /// also the default. A null value for any of them is written as an explicit null instead of
        /// being dropped like the other filters.
        /// </summary>
        [DataMember(Name="amount-from", EmitDefaultValue=true)]    public decimal? AmountFrom { get; set; }
        [DataMember(Name="amount-to", EmitDefaultValue=true)]    public decimal? AmountTo { get; set; }
        [DataMember(Name="name", EmitDefaultValue=false)]    public string Name { get; set; }
        [DataMember(Name="value-date-from", EmitDefaultValue=false)]    public DateTime? ValueDateFrom { get; set; }
        [DataMember(Name="value-date-to", EmitDefaultValue=false)]    public DateTime? ValueDateTo { get; set; }
        [DataMember(Name="currency-code", EmitDefaultValue=false)]    public string CurrencyCode { get; set; }
        [DataMember(Name="description", EmitDefaultValue=false)]    public string Description { get; set; }
        [DataMember(Name="latitude", EmitDefaultValue=true)]    public decimal? Latitude { get; set; }
        [DataMember(Name="longitude", EmitDefaultValue=true)]    public decimal? Longitude { get; set; }
        [DataMember(Name="radius", EmitDefaultValue=true)]    public int? Radius { get; set; }
    }
}

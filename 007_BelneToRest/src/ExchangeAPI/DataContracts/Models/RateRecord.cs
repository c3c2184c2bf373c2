/*
 * One rate entry with its effective date and list kind, wrapping a CurrencyRate; RateList holds a
 * page of these.
 */
using BelneTo.Rest.Common.DataContracts;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "rate-record", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class RateRecord
    {
        [DataMember(Name = "effective-date", EmitDefaultValue = false)]
        public Nullable<DateTime> EffectiveDate { get; set; }

        [DataMember(Name = "list-kind", EmitDefaultValue = false)]
        public string ListKind { get; set; }

        /// <summary>
        /// The currency member is a full CurrencyRate, not a code string, and null omits it.
        /// </summary>
        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public CurrencyRate Currency { get; set; }
    }
}

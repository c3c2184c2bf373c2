/*
 * Filters rate list headers by several list kinds and an optional date range; each null member is
 * left out when serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "exchange-rate-lists-get-list-uri-params", Namespace = "exchange")]
    public class ExchangeRateListsGetListUriParams
    {
        [DataMember(Name = "list-kinds", EmitDefaultValue = false)]
        public List<string> ListKinds { get; set; }

        /// <summary>
        /// FromDate and ToDate are nullable, so either end of the range may be absent.
        /// </summary>
        [DataMember(Name = "from-date", EmitDefaultValue = false)]
        public Nullable<DateTime> FromDate { get; set; }

        [DataMember(Name = "to-date", EmitDefaultValue = false)]
        public Nullable<DateTime> ToDate { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.Models
{
    /// <summary>
    /// Currency Model
    /// </summary>
	[DataContract(Name = "currency", Namespace = "reference")]
    [Serializable]
	public class Currency
    {
        /// <summary>
        /// Gets or sets the name of the currency
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the translated name
        /// </summary>
        [DataMember(Name = "translated-name")]
        public string TranslatedName { get; set; }

        /// <summary>
        /// Gets or sets the currency symbol
        /// </summary>
        [DataMember(Name = "currency-symbol")]
        public string CurrencySymbol { get; set; }

        /// <summary>
        /// Gets or sets the currency code
        /// </summary>
        [DataMember(Name = "currency-code")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the alphanumeric code
        /// </summary>
        [DataMember(Name = "alphanumeric-code")]
        public string AlphanumericCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the currency is convertable or not
        /// </summary>
        [DataMember(Name = "is-convertible")]
        public bool? IsConvertible { get; set; }
	}
}

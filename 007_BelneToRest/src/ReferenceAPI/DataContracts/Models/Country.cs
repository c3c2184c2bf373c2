using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.Models
{
    /// <summary>
    /// Output model representing a country 
    /// </summary>
	[DataContract(Name = "country", Namespace = "reference")]
    [Serializable]
	public class Country
    {
        /// <summary>
        /// Gets or sets the name of the country
        /// </summary>
		[DataMember(Name = "name", EmitDefaultValue = false)]
		public string Name { get; set; }

        /// <summary>
        /// Gets or sets the translation name of the country
        /// </summary>
		[DataMember(Name = "translation-name", EmitDefaultValue = false)]
		public string TranslationName { get; set; }

        /// <summary>
        /// Gets or sets the code of the country
        /// </summary>
		[DataMember(Name = "code", EmitDefaultValue = false)]
		public string Code { get; set; }

        /// <summary>
        /// Gets or sets the alpha2 code of the country
        /// </summary>
		[DataMember(Name = "alpha2", EmitDefaultValue = false)]
		public string Alpha2 { get; set; }

        /// <summary>
        /// Gets or sets the alpha3 code of the country
        /// </summary>
		[DataMember(Name = "alpha3", EmitDefaultValue = false)]
		public string Alpha3 { get; set; }

        /// <summary>
        /// Gets or sets the country status
        /// </summary>
		[DataMember(Name = "country-status", EmitDefaultValue = false)]
		public string CountryStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this country is sepa membrer or not
        /// </summary>
		[DataMember(Name = "is-sepa-member", EmitDefaultValue = false)]
		public bool? IsSepaMember { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this country is eu membrer or not
        /// </summary>
		[DataMember(Name = "is-eu-member", EmitDefaultValue = false)]
		public bool? IsEuMember { get; set; }

        /// <summary>
        /// Gets or sets the iban prefix
        /// </summary>
		[DataMember(Name = "iban-prefix", EmitDefaultValue = false)]
		public string IbanPrefix { get; set; }

        /// <summary>
        /// Gets or sets the iban number maximum length
        /// </summary>
		[DataMember(Name = "iban-length", EmitDefaultValue = false)]
		public int? IbanLength { get; set; }
	}
}

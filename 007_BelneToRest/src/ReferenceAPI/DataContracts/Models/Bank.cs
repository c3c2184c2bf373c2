using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.Models
{
    /// <summary>
    /// Bank model
    /// </summary>
	[DataContract(Name = "bank", Namespace = "reference")]
    [Serializable]
	public class Bank
    {
        /// <summary>
        /// Gets or sets the swift code
        /// </summary>
		[DataMember(Name = "swift-code", EmitDefaultValue = false)]
		public string SwiftCode { get; set; }

        /// <summary>
        /// Gets or sets the Iban
        /// </summary>
		[DataMember(Name = "Iban", EmitDefaultValue = false)]
		public string Iban { get; set; }

        /// <summary>
        /// Gets or sets the bank name
        /// </summary>
		[DataMember(Name = "bank-name", EmitDefaultValue = false)]
		public string BankName { get; set; }

        /// <summary>
        /// Gets or sets the address
        /// </summary>
		[DataMember(Name = "bank-address", EmitDefaultValue = false)]
		public string BankAddress { get; set; }

        /// <summary>
        /// Gets or sets the city
        /// </summary>
		[DataMember(Name = "bank-city", EmitDefaultValue = false)]
		public string BankCity { get; set; }

        /// <summary>
        /// Gets or sets the country
        /// </summary>
		[DataMember(Name = "country", EmitDefaultValue = false)]
		public string Country { get; set; }

        /// <summary>
        /// Gets or sets the residency
        /// </summary>
		[DataMember(Name = "residency", EmitDefaultValue = false)]
		public string Residency { get; set; }
	}
}

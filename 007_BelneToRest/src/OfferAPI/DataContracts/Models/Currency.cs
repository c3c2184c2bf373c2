using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
	/// <summary>
	/// Description of the currency and currency amount for money representation.
	/// </summary>
	[DataContract(Name = "currency")]
	[XmlRoot(Namespace="http://belneto.rs/offer")]
	[Serializable]
	public partial class Currency
	{
		/// <summary>
		/// Three char currency ISO code as a string.
		/// </summary>
		[DataMember(Name="iso-code")]
		public string IsoCode { get; set; }

		/// <summary>
		/// Currency amount in hash per unit of subunit (RSD = 100).
		/// </summary>
		[DataMember(Name="minor-amount")]
		public long? MinorAmount { get; set; }

		/// <summary>
		/// Monetary amount represented with value and rounding parameter.
		/// </summary>
		[DataMember(Name="decimal-amount")]
		public decimal? DecimalAmount { get; set; }

		/// <summary>
		/// Amount always serializes, even at zero, since EmitDefaultValue is true and decimal is not
		/// nullable; an unset amount reads as 0 on the wire.
		/// </summary>
		[DataMember(Name="amount", EmitDefaultValue=true)]
		public decimal Amount { get; set; }

		/// <summary>
		/// Gets or Sets Code; omitted when null.
		/// </summary>
		[DataMember(Name="code", EmitDefaultValue=false)]
		public string Code { get; set; }
	}
}

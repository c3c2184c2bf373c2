/*
 * Couples an Address with a unique postal address code, nesting the full Address object under
 * "address". Either member is left out when null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	/// <summary>
	/// A code without an address, or an address without a code, still serializes with just the
	/// member that is set.
	/// </summary>
	[Serializable]
	[DataContract(Name="validated-address", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class ValidatedAddress
	{
		/// <summary>
		/// Unique postal address code
		/// </summary>
		[DataMember(Name = "postal-address-code", EmitDefaultValue = false)]
		public string PostalAddressCode { get; set; }

		/// <summary>
		/// address
		/// </summary>
		[DataMember(Name = "address", EmitDefaultValue = false)]
		public Address Address { get; set; }
	}
}

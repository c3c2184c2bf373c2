/*
 * Geographic point with nullable latitude and longitude. The longitude property LongProperty is
 * serialized under the wire name "long".
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	/// <summary>
	/// Only null is omitted, so a point on the equator with Lat 0 is still written.
	/// </summary>
	[Serializable]
	[DataContract(Name="coordinates", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class Coordinates
	{
		/// <summary>
		/// Latitude
		/// </summary>
		[DataMember(Name = "lat", EmitDefaultValue = false)]
		public double? Lat { get; set; }

		/// <summary>
		/// Longitude
		/// </summary>
		[DataMember(Name = "long", EmitDefaultValue = false)]
		public double? LongProperty { get; set; }
	}
}

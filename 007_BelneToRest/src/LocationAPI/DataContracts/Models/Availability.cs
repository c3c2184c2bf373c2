/*
 * Describes one availability entry as two free-form strings, a period and its hours. Facility
 * holds a list of these, and null fields are not emitted.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="availability", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class Availability
	{
		/// <summary>
		/// period
		/// </summary>
		[DataMember(Name = "period", EmitDefaultValue = false)]
		public string Period { get; set; }

		/// <summary>
		/// hours
		/// </summary>
		[DataMember(Name = "hours", EmitDefaultValue = false)]
		public string Hours { get; set; }
	}
}

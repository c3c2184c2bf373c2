using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.LocationAPI.DataContracts.Models
{
	/// <summary>
	/// A service facility with contact, location and opening data. Services and availability are
	/// lists, and every field except Kind is omitted when null.
	/// </summary>
	[Serializable]
	[DataContract(Name="facility", Namespace="location")]
	[XmlRoot(Namespace="http://vendor.example/location")]
	public class Facility
	{
		/// <summary>
		/// kind
		/// </summary>
		[Discriminator]
		[DataMember(Name = "kind")]
		public string Kind { get; set; }

		/// <summary>
		/// Identificator
		/// </summary>
		[DataMember(Name = "id", EmitDefaultValue = false)]
		public long? Id { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		[DataMember(Name = "name", EmitDefaultValue = false)]
		public string Name { get; set; }

		/// <summary>
		/// Collection of services provided by the organization
		/// </summary>
		[DataMember(Name = "services", EmitDefaultValue = false)]
		public List<string> Services { get; set; }

		/// <summary>
		/// address
		/// </summary>
		[DataMember(Name = "address", EmitDefaultValue = false)]
		public Address Address { get; set; }

		/// <summary>
		/// coordinates
		/// </summary>
		[DataMember(Name = "coordinates", EmitDefaultValue = false)]
		public Coordinates Coordinates { get; set; }

		/// <summary>
		/// availability
		/// </summary>
		[DataMember(Name = "availability", EmitDefaultValue = false)]
		public List<Availability> Availability { get; set; }
		
		/// <summary>
		/// Contact phone number
		/// </summary>
		[DataMember(Name = "phone-number", EmitDefaultValue = false)]
		public string PhoneNumber { get; set; }
		
		/// <summary>
		/// Contact e-mail address
		/// </summary>
		[DataMember(Name = "email", EmitDefaultValue = false)]
		public string Email { get; set; }
	}
}

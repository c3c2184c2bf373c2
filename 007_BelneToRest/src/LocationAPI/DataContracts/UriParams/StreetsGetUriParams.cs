/*
 * Identifies a single street by its street-code, the same code a Street carries. A null code is
 * omitted.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.LocationAPI.DataContracts.UriParams
{
	[Serializable]
	[DataContract(Name = "streets-get-uri-params", Namespace ="location")]
	public class StreetsGetUriParams
	{
		/// <summary>
		/// street-code
		/// </summary>
		[DataMember(Name = "street-code", EmitDefaultValue = false)]
		public string StreetCode { get; set; }
	}
}

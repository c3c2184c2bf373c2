using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Localization
{
	/// <summary>
	///	Localization query  params
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "localization-query-params")]
	public class LocalizationQueryParams{
		/// <summary> 
		/// Identifier of the localization
		/// </summary>
		[DataMember(Name = "localization-id")]
		public System.Int32 LocalizationId { get; set; }
	}
}

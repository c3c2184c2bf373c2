using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.UI
{
	/// <summary>
	///	User parts query parameters
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "usre-parts-query-params")]
	public class UserPartsQueryParams{
		/// <summary> 
		/// User identifier
		/// </summary>
		[DataMember(Name = "user-id")]
		public System.String UserId { get; set; }
	}
}

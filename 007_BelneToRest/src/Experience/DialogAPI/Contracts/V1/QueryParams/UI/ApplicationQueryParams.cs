using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.UI
{
	/// <summary>
	///	Applicaition query parameters
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "application-query-params")]
	public class ApplicationQueryParams{
		/// <summary> 
		/// Application identifier
		/// </summary>
		[DataMember(Name = "application-id")]
		public System.String ApplicationId { get; set; }
	}
}

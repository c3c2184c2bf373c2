using System;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Configuration
{
	/// <summary>
	///	System messages query params
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "system-messages-query-params")]
	public class SystemMessagesQueryParams{
		/// <summary> 
		/// Date when message is valid
		/// </summary>
		[DataMember(Name = "valid-from")]
		public System.DateTime ValidFrom { get; set; }
	}
}

using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Configuration
{
	/// <summary>
	///	Configuration setting query params
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "configuration-setting-query-params")]
	public class ConfigurationSettingQueryParams{
		/// <summary> 
		/// Setting id
		/// </summary>
		[DataMember(Name = "setting-id")]
		public System.Int32 SettingId { get; set; }
	}
}

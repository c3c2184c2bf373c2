using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Configuration
{
	/// <summary>
	///	Configuration settings query params
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "configuration-settings-query-params")]
	public class ConfigurationSettingsQueryParams{
		/// <summary> 
		/// Setting name
		/// </summary>
		[DataMember(Name = "name")]
		public System.String Name { get; set; }
	}
}

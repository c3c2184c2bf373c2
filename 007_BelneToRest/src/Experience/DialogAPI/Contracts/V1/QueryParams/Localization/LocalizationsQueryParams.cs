using System;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Localization
{
	/// <summary>
	///	Localizations query params
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "localizations-query-params")]
	public class LocalizationsQueryParams{
		/// <summary> 
		/// Date from
		/// </summary>
		[DataMember(Name = "date-from")]
		public System.DateTime DateFrom { get; set; }

		/// <summary> 
		/// Date to
		/// </summary>
		[DataMember(Name = "date-to")]
		public System.DateTime DateTo { get; set; }
	}
}

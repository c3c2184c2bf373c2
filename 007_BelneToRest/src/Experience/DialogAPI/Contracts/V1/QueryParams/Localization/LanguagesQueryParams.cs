using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Localization
{
	/// <summary>
	///	Languages query params
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "languages-query-params")]
	public class LanguagesQueryParams{
	}
}

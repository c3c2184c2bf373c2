using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.UI
{
	/// <summary>
	///	Application pages query parameters
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "application-pages-query-params")]
	public class ApplicationPagesQueryParams{
	}
}

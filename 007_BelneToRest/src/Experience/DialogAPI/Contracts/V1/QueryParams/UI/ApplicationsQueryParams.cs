using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.UI
{
	/// <summary>
	///	Applications query parameters
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "applications-query-params")]
	public class ApplicationsQueryParams{
	}
}

using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Storage
{
	/// <summary>
	///	Storage items query params
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "storage-items-query-params")]
	public class StorageItemsQueryParams{
	}
}

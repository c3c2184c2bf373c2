using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Storage
{
	/// <summary>
	///	Storage item fetch params
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "storage-item-fetch-params")]
	public class StorageItemFetchParams{
		/// <summary> 
		/// Identifier of the storage item
		/// </summary>
		[DataMember(Name = "item-id")]
		public System.String ItemId { get; set; }
	}
}

using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V2.Commands
{
	/// <summary>
	///	DeletePart command model
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "delete-part-command")]
	public class DeletePartCommand{
		/// <summary> 
		/// User id
		/// </summary>
		[DataMember(Name = "user-id")]
		public System.String UserId { get; set; }

		/// <summary> 
		/// Application id
		/// </summary>
		[DataMember(Name = "application-id")]
		public System.Int32 ApplicationId { get; set; }

		/// <summary> 
		/// Page id
		/// </summary>
		[DataMember(Name = "page-id")]
		public System.Int32 PageId { get; set; }

		/// <summary> 
		/// Zone id
		/// </summary>
		[DataMember(Name = "zone-id")]
		public System.Int32 ZoneId { get; set; }

		/// <summary> 
		/// Part id
		/// </summary>
		[DataMember(Name = "part-id")]
		public System.Int32 PartId { get; set; }
	}
}

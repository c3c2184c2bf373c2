using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Classification
{
	/// <summary>
	///	Classification request query parameters
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "classification-query-params")]
	public class ClassificationQueryParameters{
		/// <summary> 
		///  Classification group
		/// </summary>
		[DataMember(Name = "classification-group")]
		public System.String ClassificationGroup { get; set; }

		/// <summary> 
		///  Classification identifier
		/// </summary>
		[DataMember(Name = "classification-id")]
		public System.String ClassificationId { get; set; }
	}
}

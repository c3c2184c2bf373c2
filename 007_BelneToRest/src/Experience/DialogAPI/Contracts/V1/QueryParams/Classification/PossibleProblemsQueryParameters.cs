using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.Classification
{
	/// <summary>
	///	Possible problem request query parameters
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "possible-problems-query=params")]
	public class PossibleProblemsQueryParameters{
		/// <summary> 
		///  Possible problem identifier
		/// </summary>
		[DataMember(Name = "possible-problem-id")]
		public System.String PossibleProblemId { get; set; }
	}
}

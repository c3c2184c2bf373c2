using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	/// <summary>
	/// Describes a business-rule failure as a problem token with readable message and details.
	/// </summary>
	[Serializable]
	[DataContract(Name="business-problem", Namespace="identity")]
	public class BusinessProblem
	{
		/// <summary>
		/// Name of the problem token
		/// </summary>
		[DataMember(Name = "problem", EmitDefaultValue = false)]
		public string Problem { get; set; }

		/// <summary>
		/// Human readable message
		/// </summary>
		[DataMember(Name = "message", EmitDefaultValue = false)]
		public string Message { get; set; }

		/// <summary>
		/// Human readable details
		/// </summary>
		[DataMember(Name = "details", EmitDefaultValue = false)]
		public string Details { get; set; }
	}
}

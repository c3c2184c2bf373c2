/*
 * Data contract for a single tip tied to a service code. Each of its three string members is
 * dropped from the output while it is null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
	/// <summary>
	/// Represents a serialized DialogAPI Tip object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "tip")]
	public class Tip
	{
        #region Public Properties

        [DataMember(Name = "tip-id", EmitDefaultValue = false)]
		public string TipId { get; set; }

		[DataMember(Name = "service-code", EmitDefaultValue = false)]
		public string ServiceCode { get; set; }

		/// <summary>
		/// Content is carried as a plain string; nothing here limits its length or format.
		/// </summary>
		[DataMember(Name = "content", EmitDefaultValue = false)]
		public string Content { get; set; }

        #endregion
    }
}

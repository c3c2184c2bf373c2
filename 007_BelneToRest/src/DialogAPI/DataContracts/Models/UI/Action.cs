/*
 * UI action contract naming a controller, an action result and an authorization rule, and linking
 * to its ActionGroup and Part entries. No member sets EmitDefaultValue, so nulls and zeros are
 * written explicitly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Represents a serialized DialogAPI UI Action object.
    /// </summary>
    [Serializable]
	[DataContract(Namespace = "dialog", Name = "action")]
	public class Action
	{
		#region Public Properties

		[DataMember(Name = "action-id")]
		public int ActionId { get; set; }

		[DataMember(Name = "controller")]
		public string Controller { get; set; }

		[DataMember(Name = "action-result")]
		public string ActionResult { get; set; }

		[DataMember(Name = "authorization-rule")]
		public string AuthorizationRule { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "description")]
		public string Description { get; set; }

		/// <summary>
		/// Each ActionGroup holds an Action back-reference, and this contract sets no IsReference.
		/// A graph where both sides point at each other is therefore a cycle, which a serializer
		/// without reference tracking cannot write.
		/// </summary>
		[DataMember(Name = "action-groups")]
		public List<ActionGroup> ActionGroups { get; set; }

		[DataMember(Name = "parts")]
		public List<Part> Parts { get; set; }

		#endregion
	}
}

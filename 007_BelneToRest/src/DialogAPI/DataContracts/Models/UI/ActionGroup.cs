/*
 * Link record tying an Action to a group through ActionId and GroupId, with the related Action and
 * UserGroup objects optionally filled in.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Represents a serialized DialogAPI UI ActionGroup object.
    /// </summary>
    [Serializable]
	[DataContract(Namespace = "dialog", Name = "action-group")]
	public class ActionGroup
	{
		#region Public Properties
		[DataMember(Name = "action-group-id")]
		public int ActionGroupId { get; set; }

		[DataMember(Name = "group-id")]
		public int GroupId { get; set; }

		/// <summary>
		/// When Action is set, ActionId repeats Action.ActionId. Nothing here keeps the two in
		/// step.
		/// </summary>
		[DataMember(Name = "action-id")]
		public int ActionId { get; set; }

		[DataMember(Name = "action")]
		public Action Action { get; set; }

		[DataMember(Name = "user-group")]
		public UserGroup UserGroup { get; set; }

		#endregion
	}
}

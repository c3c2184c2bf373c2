using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.Commands.UI
{
	/// <summary>
	///	Delete User Part command
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "delete-user-part-command")]
	public class DeleteUserPartCommand{
		/// <summary> 
		/// User part
		/// </summary>
		[DataMember(Name = "user-part")]
		public BelneTo.Rest.DialogAPI.DataContracts.Models.UI.UserPart UserPart { get; set; }
	}
}

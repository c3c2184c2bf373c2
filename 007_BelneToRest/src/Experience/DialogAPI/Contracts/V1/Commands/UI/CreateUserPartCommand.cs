using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.Commands.UI
{
	/// <summary>
	///	Create User part command
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "create-user-part-command")]
	public class CreateUserPartCommand{
		/// <summary> 
		/// User part
		/// </summary>
		[DataMember(Name = "user-part")]
		public BelneTo.Rest.DialogAPI.DataContracts.Models.UI.UserPart UserPart { get; set; }
	}
}

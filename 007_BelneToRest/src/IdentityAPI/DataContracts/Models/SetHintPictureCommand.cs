/*
 * Request body carrying the link to a hint picture, sent as "url" and dropped when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="set-hint-picture-command", Namespace="identity")]
	public class SetHintPictureCommand
	{
		/// <summary>
		/// Hint picture link
		/// </summary>
		[DataMember(Name = "url", EmitDefaultValue = false)]
		public string Url { get; set; }
	}
}

/*
 * Request body carrying a profile picture link as "url". It also declares an XmlRoot namespace,
 * which applies when XmlSerializer handles it instead of the data contract serializer.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
	[Serializable]
	[DataContract(Name="set-profile-picture-command", Namespace="identity")]
	[XmlRoot(Namespace="http://vendor.example/identity")]
	public class SetProfilePictureCommand
	{
		/// <summary>
		/// Profile picture link
		/// </summary>
		[DataMember(Name = "url", EmitDefaultValue = false)]
		public string Url { get; set; }
	}
}

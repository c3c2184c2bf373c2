using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.UI
{
	/// <summary>
	///	MenuItems /// by Group request query parameters
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "menu-items")]
	public class MenuItemGroupQueryParameters{
		/// <summary> 
		///  Group name to return
		/// </summary>
		[DataMember(Name = "group-name")]
		public System.String GroupName { get; set; }
	}
}

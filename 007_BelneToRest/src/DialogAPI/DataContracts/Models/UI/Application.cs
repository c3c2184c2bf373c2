/*
 * UI application contract: name, bank id, layout view paths for the login and main pages, theme, a
 * default flag, and its menu items. All members are always written, so an unset IsDefault goes out
 * as false and unset strings go out as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Represents a serialized DialogAPI UI Application object.
    /// </summary>
    [Serializable]
	[DataContract(Namespace = "dialog", Name = "application")]
	public class Application
	{
        #region Public Properties
        [DataMember(Name = "application-id")]
		public int ApplicationId { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "description")]
		public string Description { get; set; }

		[DataMember(Name = "bank-id")]
		public string BankId { get; set; }

		[DataMember(Name = "login-layout-view-path")]
		public string LoginLayoutViewPath { get; set; }

		[DataMember(Name = "main-layout-view-path")]
		public string MainLayoutViewPath { get; set; }

		[DataMember(Name = "is-default")]
		public bool IsDefault { get; set; }

		[DataMember(Name = "theme-name")]
		public string ThemeName { get; set; }

		/// <summary>
		/// MenuItems has no initializer, unlike the one in ApplicationType, so a newly constructed
		/// Application holds a null list until one is assigned.
		/// </summary>
		[DataMember(Name = "menu-items")]
		public List<MenuItem> MenuItems { get; set; }

		#endregion
	}
}

/*
 * Carries the same members and wire names as Application under the contract name
 * "application-type". The difference is that MenuItems is virtual and backed by a field that
 * starts as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Represents a serialized DialogAPI UI ApplicationType object.
    /// </summary>
    [Serializable]
	[DataContract(Namespace = "dialog", Name = "application-type")]
	public class ApplicationType
	{
		#region Public Properties

		[DataMember(Name = "application-type-id")]
		public int ApplicationTypeId { get; set; }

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
		/// The initializer runs only on normal construction, so new ApplicationType() can take
		/// items without a null check. A serializer that skips constructors, as
		/// DataContractSerializer does, leaves the field null when the payload has no menu-items
		/// element.
		/// </summary>
		private List<MenuItem> _menuItems = new List<MenuItem>();
		/// <summary>
		/// Represents the Menu items of a certain Application.
		/// </summary>
		[DataMember(Name = "menu-items")]
		public virtual List<MenuItem> MenuItems
		{
			get { return _menuItems; }
			// The setter stores whatever it is given, null included, and replaces the starting
			// list.
			set { _menuItems = value; }
		}
		#endregion
	}
}

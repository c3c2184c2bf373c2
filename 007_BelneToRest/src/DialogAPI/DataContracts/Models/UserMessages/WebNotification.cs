/*
 * Web notification with an id, a name, its content string, a date window, an app counter, a status
 * flag, and a width and height. All members are value types except the two strings, so unset
 * numbers and dates go out as 0 or DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages
{
	/// <summary>
	/// Represents a serialized DialogAPI UserMessages WebNotification object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "web-notification")]
    public class WebNotification
    {
		#region Public Properties

		[DataMember(Name = "notification-id")]
		public int NotificationId { get; set; }

		[DataMember(Name = "notification-name")]
		public string NotificationName { get; set; }

		[DataMember(Name = "notification")]
		public string Notification { get; set; }

		/// <summary>
		/// DateTo is declared before DateFrom. With DataContractSerializer and no Order set,
		/// elements are ordered alphabetically by member name, so "date-from" is written first.
		/// </summary>
		[DataMember(Name = "date-to")]
		public DateTime DateTo { get; set; }

		[DataMember(Name = "date-from")]
		public DateTime DateFrom { get; set; }

		[DataMember(Name = "app-counter")]
		public int AppCounter { get; set; }

		[DataMember(Name = "status")]
		public bool Status { get; set; }

		/// <summary>
		/// Width and Height are plain ints whose unit is not defined here, and an unset value is
		/// written as 0.
		/// </summary>
		[DataMember(Name = "width")]
		public int Width { get; set; }

		[DataMember(Name = "height")]
		public int Height { get; set; }

		#endregion
	}
}

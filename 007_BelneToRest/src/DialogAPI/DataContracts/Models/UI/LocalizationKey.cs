using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Represents a serialized DialogAPI UI LocalizationKey object.
    /// </summary>
    [Serializable]
	[DataContract(Namespace = "dialog", Name = "localization-key")]
	public class LocalizationKey
	{

		/// <summary>
		/// The key pairs an id and name with its translated strings.
		/// </summary>
		[DataMember(Name = "localization-key-id")]
		public int LocalizationKeyId { get; set; }

		[DataMember(Name = "name")]
		public string Name { get; set; }

		/// <summary>
		/// The initializer runs only for instances built in code, so a deserialized object may have
		/// a null list.
		/// </summary>
		private List<LocalizationString> _localizationStrings = new List<LocalizationString>();
		/// <summary>
		/// Represents the localized strings of this key.
		/// </summary>
		[DataMember(Name = "localization-strings")]
		public virtual List<LocalizationString> LocalizationStrings
		{
			get { return _localizationStrings; }
			set { _localizationStrings = value; }
		}
	}
}

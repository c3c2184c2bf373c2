/*
 * Override entry for one form field: a replacement name, part size id, value, script and style. It
 * is kept alongside the original field name and part size id.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// Represents a serialized DialogAPI UI FormFieldsOverride object.
    /// </summary>
    [Serializable]
	[DataContract(Namespace = "dialog", Name = "form-field-override")]
	public class FormFieldsOverride
	{
		#region Public Properties
		[DataMember(Name = "field-name")]
		public string FieldName { get; set; }

		/// <summary>
		/// PartSizeId and OriginalPartSizeId are plain ints, so an unset value is written as 0
		/// rather than omitted.
		/// </summary>
		[DataMember(Name = "part-size-id")]
		public int PartSizeId { get; set; }

		[DataMember(Name = "value")]
		public string Value { get; set; }

		[DataMember(Name = "javascript")]
		public string Javascript { get; set; }

		[DataMember(Name = "style")]
		public string Style { get; set; }

		[DataMember(Name = "original-field-name")]
		public string OriginalFieldName { get; set; }

		[DataMember(Name = "original-part-size-id")]
		public int OriginalPartSizeId { get; set; }

		#endregion
	}
}

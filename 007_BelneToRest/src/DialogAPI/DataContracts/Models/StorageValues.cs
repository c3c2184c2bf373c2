/*
 * Holds one page of StorageItem entries with its paging counts. The counts are nullable and marked
 * EmitDefaultValue false, so a count left null is dropped from the output instead of being written
 * as zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// Represents a DialogAPI StorageValues Dto that can be serialized.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "storage-values")]
    public class StorageValues 
    {
        #region Public Properties

        /// <summary>
        /// Only null counts as the default for int?, so a TotalCount explicitly set to 0 is still
        /// written.
        /// </summary>
        [DataMember(Name = "total-count", EmitDefaultValue = false)]
        public int? TotalCount { get; set; }

        [DataMember(Name = "page-size", EmitDefaultValue = false)]
        public int? PageSize { get; set; }

        [DataMember(Name = "page-number", EmitDefaultValue = false)]
        public int? PageNumber { get; set; }

        [DataMember(Name = "total-pages", EmitDefaultValue = false)]
        public int? TotalPages { get; set; }

		/// <summary>
		/// This class does not create Items. A null list is omitted, while an empty list is
		/// written.
		/// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<StorageItem> Items { get; set; }

		#endregion
	}
}

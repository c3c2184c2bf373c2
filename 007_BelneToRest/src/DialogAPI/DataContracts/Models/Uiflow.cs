/*
 * A stored UI flow: an id, a short name, a version, audit fields for creation and last change, and
 * two strings holding the flow definition and the designer metadata. No member sets
 * EmitDefaultValue, so unset strings appear as null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// Represents a serialized DialogAPI Uiflow object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "uiflow")]
    public class Uiflow
    {
        #region Public Properties

        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "short-name")]
        public string ShortName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>
        /// VersionNumber is a string, so no numeric form of the version is kept here.
        /// </summary>
        [DataMember(Name = "version-number")]
        public string VersionNumber { get; set; }

        [DataMember(Name = "created-by")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// CreatedDate is non-nullable, so an unset value goes out as DateTime.MinValue.
        /// LastModifiedDate is nullable and can stay null for a flow that was never changed.
        /// </summary>
        [DataMember(Name = "created-date")]
        public DateTime CreatedDate { get; set; }

        [DataMember(Name = "last-modified-by")]
        public string LastModifiedBy { get; set; }

        [DataMember(Name = "last-modified-date")]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// The definition and metadata are held as strings and are not parsed or checked by this
        /// class.
        /// </summary>
        [DataMember(Name = "ui-flow-definition")]
        public string UIFlowDefinition { get; set; }

        [DataMember(Name = "ui-flow-designer-metadata")]
        public string UIFlowDesignerMetadata { get; set; }

        #endregion
    }
}

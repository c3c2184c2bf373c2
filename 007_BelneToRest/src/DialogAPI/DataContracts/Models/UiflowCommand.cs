/*
 * Uses the same fields and wire names as Uiflow without the id, under the contract name
 * "uiflow-command".
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// Represents a serialized DialogAPI UiflowCommand object.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "uiflow-command")]
    public class UiflowCommand
    {
        #region Public Properties

        /// <summary>
        /// There is no id member, so an "id" element in an incoming payload has no property to land
        /// in and is dropped.
        /// </summary>
        [DataMember(Name = "short-name")]
        public string ShortName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "version-number")]
        public string VersionNumber { get; set; }

        [DataMember(Name = "created-by")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// As in Uiflow, an unset CreatedDate is written as DateTime.MinValue, while a null
        /// LastModifiedDate stays null.
        /// </summary>
        [DataMember(Name = "created-date")]
        public DateTime CreatedDate { get; set; }

        [DataMember(Name = "last-modified-by")]
        public string LastModifiedBy { get; set; }

        [DataMember(Name = "last-modified-date")]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// The definition and designer metadata strings pass through unchanged; nothing here parses
        /// them.
        /// </summary>
        [DataMember(Name = "ui-flow-definition")]
        public string UIFlowDefinition { get; set; }

        [DataMember(Name = "ui-flow-designer-metadata")]
        public string UIFlowDesignerMetadata { get; set; }

        #endregion public properties
    }
}

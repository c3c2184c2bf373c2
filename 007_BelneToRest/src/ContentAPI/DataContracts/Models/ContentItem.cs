using System;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.ContentAPI.DataContracts.Models
{
    /// <summary>
    /// The ContentItem is a base for any type of content in the system.
    /// </summary>
    [DataContract(Name = "content-item", Namespace = "content-management")]
    [Serializable]
    public abstract class ContentItem
    {
        /// <summary>
        /// The id of the document/folder.
        /// </summary>
        [DataMember(Name = "id")]
        public string ContentItemId { get; set; }

        /// <summary>
        /// The timestamp when the document/folder was updated..
        /// </summary>
        [DataMember(Name = "changed-on")]
        public DateTime? ChangedOn { get; set; }

        /// <summary>
        /// The timestamp when the document/folder was created.
        /// </summary>
        [DataMember(Name = "created-on")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// The creator of the document/folder.
        /// </summary>
        [DataMember(Name = "created-by")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The name of the document/folder.
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The complete path of the content item
        /// </summary>
        [DataMember(Name = "path")]
        public string Path { get; set; }

        /// <summary>
        /// The kind of content item - document or folder
        /// </summary>
        [Discriminator]
        [DataMember(Name = "kind")]
        public string Kind { get; set; }

        /// <summary>
        /// The json object containing all other document/folder properties.
        /// </summary>
        [DataMember(Name = "extended")]
        public object Extended { get; set; }
    }

    /// <summary>
    /// The ContentItemList is a base for a list of items.
    /// </summary>
    [DataContract(Name = "content-item-list", Namespace = "content-management")]
    [Serializable]
    public class ContentItemList : PagedList
    {
        /// <summary>
        /// List of content items.
        /// </summary>
        [DataMember(Name = "items")]
        public System.Collections.Generic.List<ContentItem> Items { get; set; }
    }
}

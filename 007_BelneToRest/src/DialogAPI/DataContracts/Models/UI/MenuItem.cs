/*
 * Describes one menu entry and the tree it sits in. Each item can point to a parent through
 * ParentMenuItemId and ParentMenuItem and list its children in MenuItems, so a whole menu nests
 * under one root. Scalar ids such as PageId and MenuItemTypeId sit beside the matching objects
 * Page and MenuItemType1, which may be left null when only the ids are filled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "menu-item", Namespace = "dialog")]
    public class MenuItem
    {
        [DataMember(Name = "menu-item-id")]
        public int MenuItemId { get; set; } 

        [DataMember(Name = "menu-item-name")]
        public string MenuItemName { get; set; }
        
        /// <summary>
        /// This is nullable, so a top-level item can carry no parent id.
        /// </summary>
        [DataMember(Name = "parent-menu-item-id")]
        public int? ParentMenuItemId { get; set; }
        
        [DataMember(Name = "menu-item-type-id")]
        public int MenuItemTypeId { get; set; }
        
        [DataMember(Name = "url")]
        public string Url { get; set; } 

        [DataMember(Name = "page-id")]
        public int? PageId { get; set; }
        
        [DataMember(Name = "title-key")]
        public int TitleKey { get; set; }
        
        [DataMember(Name = "tool-tip-key")]
        public int? TooltipKey { get; set; }
        
        [DataMember(Name = "description")]
        public string Description { get; set; }
        
        [DataMember(Name = "sort-order")]
        public int? SortOrder { get; set; }

        [DataMember(Name = "image-css")]
        public string ImageCss { get; set; }

        [DataMember(Name = "image-url")]
        public string ImageUrl { get; set; }

        [DataMember(Name = "client-click")]
        public string ClientClick { get; set; }
        
        [DataMember(Name = "application-type-id")]
        public int ApplicationTypeId { get; set; }
        
        [DataMember(Name = "authorization-rule")]
        public string AuthorizationRule { get; set; }
        
        [DataMember(Name = "html-id")]
        public string HtmlId { get; set; }

        [DataMember(Name = "application-type")]
        public virtual ApplicationType ApplicationType { get; set; }
        
        [DataMember(Name = "menu-item-type-1")]
        public virtual MenuItemType MenuItemType1 { get; set; }
        
        /// <summary>
        /// Filling both ParentMenuItem and the parent's MenuItems with each other forms a cycle,
        /// which a serializer without reference tracking cannot write, and this contract does not
        /// set IsReference.
        /// </summary>
        [DataMember(Name = "parent-menu-item")]
        public virtual MenuItem ParentMenuItem { get; set; }

        [DataMember(Name = "page")]
        public virtual Page Page { get; set; }

        [DataMember(Name = "menu-items")]
        public virtual List<MenuItem> MenuItems 
        {
            get { return _menuItems; }
            set { _menuItems = value; }
        }
        /// <summary>
        /// New instances start with an empty list, but DataContractSerializer builds objects
        /// without running field initializers, so the list can be null after such deserialization
        /// or after an explicit null set.
        /// </summary>
        private List<MenuItem> _menuItems = new List<MenuItem>();
    }
}

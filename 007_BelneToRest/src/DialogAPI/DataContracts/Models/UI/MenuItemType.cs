/*
 * Classifies menu items: each type has an id and a description, optionally belongs to a MenuType,
 * and lists the MenuItems of that type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "menu-item-type")]
    public class MenuItemType
    {
        [DataMember(Name = "menu-item-type-id")]
        public int MenuItemTypeId { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "menu-type-id")]
        public int? MenuTypeId { get; set; }

        [DataMember(Name = "menu-items")]
        public List<MenuItem> MenuItems
        {
            get { return _menuItems; }
            set { _menuItems = value; }
        }
        /// <summary>
        /// Objects built with new start with an empty list, but deserialization that skips
        /// initializers can leave it null.
        /// </summary>
        private List<MenuItem> _menuItems = new List<MenuItem>();

        [DataMember(Name = "menu-type")]
        public virtual MenuType MenuType { get; set; }
    }
}

/*
 * Groups MenuItemType entries under one menu type id and description. Each MenuItemType holds a
 * MenuTypeId and a MenuType member that can refer back here, so the two classes can link both
 * ways.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "menu-type", Namespace = "dialog")]
    public class MenuType
    {
        [DataMember(Name = "menu-type-id")]
        public int MenuTypeId { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "menu-item-types")]
        public List<MenuItemType> MenuItemTypes
        {
            get { return _menuItemTypes; }
            set { _menuItemTypes = value; }
        }
        private List<MenuItemType> _menuItemTypes = new List<MenuItemType>();
    }
}

/*
 * Names a group of menu entries and holds its root MenuItem, from which the rest of the group's
 * menu tree hangs through MenuItems.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "menu-item-group", Namespace = "dialog")]
    public class MenuItemGroup
    {
        [DataMember(Name = "menu-item-group-id")]
        public int MenuItemGroupId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "menu")]
        public virtual MenuItem Menu { get; set; }
    }
}

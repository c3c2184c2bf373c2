/*
 * Describes a user group by id, short name and description, and lists the ActionGroup entries
 * attached to it.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "user-group", Namespace = "dialog")]
    public class UserGroup
    {
        [DataMember(Name = "user-group-id")]
        public int UserGroupId { get; set; }

        [DataMember(Name = "short-name")]
        public string ShortName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>
        /// This list has no initializer, so it stays null unless set.
        /// </summary>
        [DataMember(Name = "action-groups")]
        public List<ActionGroup> ActionGroups { get; set; }
    }
}

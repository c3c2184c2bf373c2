/*
 * Holds one user's settings as a flat data contract of three strings: user id, default account and
 * scope name.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Settings
{
    [Serializable]
    [DataContract(Name = "user-settings", Namespace = "dialog")]
    public class UserSettings
    {
        [DataMember(Name = "user-id")]
        public string UserId { get; set; }

        /// <summary>
        /// None of the three strings gets a format check here, and a member absent from the input
        /// deserializes to null.
        /// </summary>
        [DataMember(Name = "default-account")]
        public string DefaultAccount { get; set; }

        [DataMember(Name = "scope-name")]
        public string ScopeName { get; set; }
    }
}

/*
 * Declares an empty tips data contract with no members, so it serializes with no content.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "tips", Namespace = "dialog")]
    public class Tips
    {
    }
}

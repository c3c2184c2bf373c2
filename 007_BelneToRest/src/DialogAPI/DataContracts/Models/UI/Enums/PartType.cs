/*
 * Names the kinds of UI part. The values are explicit, from 4 to 7, so default(PartType), which is
 * 0, matches no member.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI.Enums
{  
    [Serializable]
    [DataContract(Name = "part-type")]
    public enum PartType
    {
        [EnumMember]
        Iframe = 4,
        [EnumMember]
        Html = 5,
        [EnumMember]
        Cshtml = 6,
      
        /// <summary>
        /// Komunikat reklamowy
        /// </summary>
        [EnumMember]
        Reklama = 7
    }
}

/*
 * Names the layout zones: one default zone and four commercial edges. The values are explicit,
 * from 1 to 5, so default(ZoneType), which is 0, matches no member.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI.Enums
{  
    [Serializable]
    [DataContract(Name = "zone-type")]
    public enum ZoneType
    {
        [EnumMember]
        Default = 1,
        [EnumMember]
        CommercialTop = 2,
        [EnumMember]
        CommercialLeft = 3,
        [EnumMember]
        CommercialRight = 4,
        [EnumMember]
        CommercialBottom = 5,        
    }
}

/*
 * Names the media kinds of an advertisement. Image has the implicit value 0, so
 * default(AdvertisementType) is Image.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Advertisement
{  
    [Serializable]
    [DataContract(Name = "advertisement-type")]
    public enum AdvertisementType
    {
        [EnumMember]
        Image,
        [EnumMember]
        Flash,
        [EnumMember]
        Video,
    }
}

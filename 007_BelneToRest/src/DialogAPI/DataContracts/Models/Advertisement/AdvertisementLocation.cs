/*
 * Names the places an advertisement can be shown. Login has the implicit value 0, so it is the
 * default.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Advertisement
{  
    [Serializable]
    [DataContract(Name = "advertisement-location")]
    public enum AdvertisementLocation
    {
        [EnumMember]
        Login,
        [EnumMember]
        EndOfPayment,
    }
}

/*
 * Holds one service code with its id, short name, description and a flag for whether it counts in
 * statistics.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "service-code", Namespace = "dialog")]
    public class ServiceCode
    {
        [DataMember(Name = "service-code-id")]
        public int ServiceCodeId { get; set; }
        
        [DataMember(Name = "short-name")]
        public string ShortName { get; set; }
        
        [DataMember(Name = "description")]
        public string Description { get; set; }
        
        /// <summary>
        /// This is a plain bool, so a value absent from the input reads as false.
        /// </summary>
        [DataMember(Name = "use-for-statistic")]
        public bool UseForStatistic { get; set; }
    }
}

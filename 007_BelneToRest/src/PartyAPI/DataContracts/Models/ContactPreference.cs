/*
 * Holds a party's preferred language together with lists of opt-ins and opt-outs. ContactPoint and
 * ModifyContactPreferenceCommand both carry it.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="contact-preference", Namespace="party")]
    public class ContactPreference
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="preferred-language", EmitDefaultValue=false)]
        public string PreferredLanguage
        {
            get; set; 
        }
        /// <summary>
        /// A null list is omitted, but an empty list is still written, because
        /// EmitDefaultValue=false only skips the null default.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="opt-ins", EmitDefaultValue=false)]
        public List<string> OptIns
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="opt-outs", EmitDefaultValue=false)]
        public List<string> OptOuts
        {
            get; set; 
        }
    }
}

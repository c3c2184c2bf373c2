namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;

    /// <summary>
    /// Wraps one ContactPreference as the body of a modify command. A null ContactPreference is
    /// omitted, which leaves an empty command.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="modify-contact-preference-command", Namespace="party")]
    public class ModifyContactPreferenceCommand
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="contact-preference", EmitDefaultValue=false)]
        public ContactPreference ContactPreference { get; set; } /* Ref:ContactPreference */
    }
}

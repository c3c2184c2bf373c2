namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;

    /// <summary>
    /// Wraps one ContactPoint as the body of a modify command. A null ContactPoint is omitted,
    /// which leaves an empty command.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="modify-contact-point-command", Namespace="party")]
    public class ModifyContactPointCommand
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="contact-point", EmitDefaultValue=false)]
        public ContactPoint ContactPoint { get; set; } /* Ref:ContactPoint */
    }
}

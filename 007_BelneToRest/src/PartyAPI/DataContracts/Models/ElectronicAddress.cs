/*
 * Address subclass that adds no members of its own. Instances created with new get Kind set to
 * electronic-address by the constructor.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="electronic-address", Namespace="party")]
    public class ElectronicAddress : Address
    {
        public ElectronicAddress()
        {
            this.Kind = "electronic-address";
        }
    }
}

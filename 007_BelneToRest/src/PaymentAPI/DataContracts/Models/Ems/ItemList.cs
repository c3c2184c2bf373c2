namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Wraps the list of Item entries that ResponseTransaction carries under item-list.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="item-list", Namespace="payment")]
    public class ItemList
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="items")]
        public List<Item> Items { get; set; }
    }
}

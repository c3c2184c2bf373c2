namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Describes one transaction of a payment as seen in a response: its Amount, a description, a
    /// custom string, an invoice number and the item list. RequestTransaction derives from it to
    /// add request-only members.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="response-transaction", Namespace="payment")]
    public class ResponseTransaction
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="amount")]
        public Amount Amount { get; set; } /* Ref:Amount */
        [System.Runtime.Serialization.DataMemberAttribute(Name="description")]
        public string Description
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="custom")]
        public string Custom
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="invoice-number")]
        public string InvoiceNumber
        {
            get; set; 
        }
        /// <summary>
        /// The property is Items, but the wire name is item-list. It holds the ItemList wrapper
        /// rather than the items directly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="item-list")]
        public ItemList Items { get; set; } /* Ref:ItemList */
    }
}

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System;

    /// <summary>
    /// Extends Instruction with a wallet transfer: the customer and wallet numbers, a linked
    /// account, the instructed amount and a direction. Each added member is omitted when null. It
    /// is also the one payment type here that declares an XmlSerializer root namespace alongside
    /// the data contract.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="wallet-transfer", Namespace="payment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://belneto.rs/payment")]
    public class WalletTransfer : Instruction
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="customer-number", EmitDefaultValue=false)]
        public string CustomerNumber
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="wallet-number", EmitDefaultValue=false)]
        public string WalletNumber { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Name="linked-account", EmitDefaultValue=false)]
        public string LinkedAccount { get; set; }
        /// <summary>
        /// Declared with the Currency type, not a decimal, so the amount and its currency travel
        /// together as one nested object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="instructed-amount", EmitDefaultValue=false)]
        public Currency InstructedAmount { get; set; } /* Ref:Currency */
        /// <summary>
        /// A free string; no set of allowed directions is enforced here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="direction", EmitDefaultValue=false)]
        public string Direction
        {
            get; set; 
        }
    }
}

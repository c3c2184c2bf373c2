namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Holds the two URLs a payment flow returns to: one on completion and one on cancellation.
    /// Both are plain strings.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="redirect-urls", Namespace="payment")]
    public class RedirectUrls
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="return-url")]
        public string ReturnUrl
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="cancel-url")]
        public string CancelUrl
        {
            get; set; 
        }
    }
}

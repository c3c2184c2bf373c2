namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System;

    /// <summary>
    /// Holds one entry of a validation problem's errors list: an error code string and a message.
    /// Each is omitted when null.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="validation-problemItem_errorsItem", Namespace="payment")]
    public class ValidationProblemItemErrorsItem
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="error", EmitDefaultValue=false)]
        public string Error
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="message", EmitDefaultValue=false)]
        public string Message
        {
            get; set; 
        }
    }
}

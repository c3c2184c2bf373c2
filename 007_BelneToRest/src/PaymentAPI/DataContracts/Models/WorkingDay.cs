namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System;

    /// <summary>
    /// Holds a specified date and the next working date after it. Both are nullable and omitted
    /// when null, and the type also declares an XmlSerializer root namespace.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="working-day", Namespace="payment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://belneto.rs/payment")]
    public class WorkingDay
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="specified-date", EmitDefaultValue=false)]
        public Nullable<DateTime> SpecifiedDate {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="next-working-date", EmitDefaultValue=false)]
        public Nullable<DateTime> NextWorkingDate {
            get; set; 
        }
    }
}

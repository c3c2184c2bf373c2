/*
 * Holds the employment details that Individual carries: employer, position and start date. Each is
 * omitted when null.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="employment", Namespace="party")]
    public class Employment
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="employer", EmitDefaultValue=false)]
        public string Employer
        {
            get; set; 
        }
        /// <summary>
        /// Nullable, so an unset date is omitted instead of being written as DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="employment-date", EmitDefaultValue=false)]
        public DateTime? EmploymentDate
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="employment-position", EmitDefaultValue=false)]
        public string EmploymentPosition
        {
            get; set; 
        }
    }
}

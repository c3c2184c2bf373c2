using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Classifications
{
    /// <summary>
    /// One value of a classification, with its text.
    /// </summary>
    [Serializable]
    [DataContract(Name = "classification-value", Namespace = "dialog")]
    public class ClassificationValue
    {
        [DataMember(Name = "literal")]
        public string Literal { get; set; }

        public override string ToString() => this.Literal;
    }
}

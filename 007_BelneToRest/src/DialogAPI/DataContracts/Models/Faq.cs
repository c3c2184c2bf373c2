/*
 * Holds a single question and answer record, tied to a category by its string category id.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "faq", Namespace = "dialog")]
    public class Faq
    {
        /// <summary>
        /// Every member sets EmitDefaultValue to false, so any null string is left out of the
        /// serialized output instead of being written as null.
        /// </summary>
        [DataMember(Name = "question-id", EmitDefaultValue = false)]
        public string QuestionId { get; set; }

        [DataMember(Name = "category-id", EmitDefaultValue = false)]
        public string CategoryId { get; set; }

        [DataMember(Name = "question", EmitDefaultValue = false)]
        public string Question { get; set; }

        [DataMember(Name = "answer", EmitDefaultValue = false)]
        public string Answer { get; set; }
    }
}

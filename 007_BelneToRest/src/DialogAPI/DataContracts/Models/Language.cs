/*
 * Describes one language by its numeric id, culture and display name.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "language", Namespace = "dialog")]
    public class Language
    {
        /// <summary>
        /// Because EmitDefaultValue is true, a zero id stays in the output, while a null culture or
        /// name is dropped.
        /// </summary>
        [DataMember(Name = "language-id", EmitDefaultValue = true)]
        public Int32 LanguageId { get; set; }

        [DataMember(Name = "culture", EmitDefaultValue = false)]
        public String Culture { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public String Name { get; set; }
    }
}

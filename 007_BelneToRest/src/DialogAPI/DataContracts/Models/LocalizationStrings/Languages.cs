/*
 * Language row keyed by Culture, which is at most 15 characters, with a required Name of up to 50.
 * LocalizedValue joins to it through CultureName.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.LocalizationStrings
{
    [DataContract(Name = "languages", Namespace = "dialog")]
    public class Languages
    {
        [Key]
        [StringLength(15)]
        [DataMember(Name = "culture")]
        public string Culture { get; set; }

        [Required]
        [StringLength(50)]
        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}

/*
 * Localized string entity, keyed by an integer Id, that links a LocalizationKeyId and a
 * CultureName to a Value. The two virtual navigation properties carry ForeignKey attributes naming
 * those ids; because they lack DataMember, DataContractSerializer writes only the scalar members.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.LocalizationStrings
{
    [DataContract(Name = "localized-value", Namespace = "dialog")]
    public class LocalizedValue
    {
        [Key]
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [Column("LocalizationKeyId")]
        [DataMember(Name = "localization-key-id")]
        public string LocalizationKeyId { get; set; }

        [ForeignKey("LocalizationKeyId")]
        public virtual UI.LocalizationKey LocalizationKey { get; set; }

        [DataMember(Name = "culture-name")]
        public string CultureName { get; set; }

        [ForeignKey("CultureName")]
        public virtual Languages Languages { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }
        
        [DataMember(Name = "sync-timestamp")]
        public string SyncTimestamp { get; set; }
    }
}

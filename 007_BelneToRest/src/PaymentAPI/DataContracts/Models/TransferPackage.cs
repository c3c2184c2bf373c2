/*
 * Defines a named package of transfers, with audit fields, a list of currencies and a status, plus
 * a paged list of such packages. Unlike most contracts here, these members set no
 * EmitDefaultValue, so they are written even when null or default.
 */
namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System;
    using System.Runtime.Serialization;
    using BelneTo.Rest.Common.DataContracts;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;

    [DataContract(Name = "transfer-package", Namespace = "payment")]
    [Serializable]
    public partial class TransferPackage
    {
        [DataMember(Name = "package-id")]
        public string PackageId { get; set; }

        /// <summary>
        /// Required and capped at 150 characters through data annotations that a validator checks;
        /// the serializers themselves ignore these annotations.
        /// </summary>
        [DataMember(Name = "name"), Required, MaxLength(150)]
        public string Name { get; set; }

        [DataMember(Name = "description"), MaxLength(1500)]
        public string Description { get; set; }

        /// <summary>
        /// Non-nullable, so an unset creation time serializes as DateTime.MinValue, while Modified
        /// stays null until it is set.
        /// </summary>
        [DataMember(Name = "created")]
        public DateTime Created { get; set; }

        [DataMember(Name = "created-by")]
        public string CreatedBy { get; set; }

        [DataMember(Name = "modified")]
        public DateTime? Modified { get; set; }

        [DataMember(Name = "modified-by")]
        public string ModifiedBy { get; set; }

        [DataMember(Name = "current-status")]
        public string CurrentStatus { get; set; }

        [DataMember(Name = "currencies")]
        public List<Currency> Currencies { get; set; }

        [DataMember(Name = "transfers")]
        public List<Transfer> Transfers { get; set; }
    }

    [DataContract(Name = "transfer-packages-list", Namespace = "payment")]
    [Serializable]
    public partial class TransferPackagesList : PagedList
    {
        [DataMember(Name = "items")]
        public List<TransferPackage> Items { get; set; }
    }
}

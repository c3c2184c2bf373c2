/*
 * Holds the filters for listing transfer packages by id, name, description, statuses and creation
 * date. No member is required, and each keeps the default EmitDefaultValue of true, so unset
 * filters are written as null. DateCreated is nullable, so an absent date stays null instead of
 * defaulting to DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract (Name = "transfer-packages-get-list-uri-params", Namespace = "payment")]
    public class TransferPackagesGetListUriParams
    {
        [DataMember(Name="package-id")]    public string PackageId { get; set; }
        [DataMember(Name="package-name")]    public string PackageName { get; set; }
        [DataMember(Name="package-description")]    public string PackageDescription { get; set; }
        [DataMember(Name="statuses")]    public List<string> Statuses { get; set; }
        [DataMember(Name="date-created")]    public DateTime? DateCreated { get; set; }
    }
}

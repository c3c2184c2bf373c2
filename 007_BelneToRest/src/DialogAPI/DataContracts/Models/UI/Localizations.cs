using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    /// <summary>
    /// No member is a DataMember, so DataContractSerializer writes none of them, Items included.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "localizations")]
    public class Localizations
    {
        public int TotalCount { get; set; }
        public int PageSize { get; set; }
        public int PageNumber { get; set; }
        public int TotalPages { get; set; }
        public List<Localization> Items { get; set; }
    }
}

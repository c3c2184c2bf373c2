using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// Represents a DialogAPI Tips Dto that can be serialized.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "tips")]
    public class Tips : PagedList
    {
        #region Public Properties

        /// <summary>
        /// Tip rows sit under "tips" alongside the paging members inherited from PagedList.
        /// </summary>
        [DataMember(Name = "tips", EmitDefaultValue = false)]
        public List<Tip> TipsProperty { get; set; }

        #endregion
    }
}

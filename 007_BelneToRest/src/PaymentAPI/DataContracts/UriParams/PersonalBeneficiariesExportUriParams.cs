using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for exporting personal beneficiaries.
    /// </summary>
    [Serializable]
    [DataContract(Name = "personal-beneficiaries-export-uri-params", Namespace = "payment")]
    public class PersonalBeneficiariesExportUriParams
    {
        /// <summary>
        /// Collection of beneficiaries for export.
        /// </summary>
        [DataMember(Name = "beneficiaries")]
        public List<string> Beneficiaries { get; set; }

        /// <summary>
        /// The format parameter of the export operation.
        /// </summary>
        [DataMember(Name = "format")]
        public string Format { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Service operation URI parameters that is agned for export of the transfer package.
    /// </summary>
    [Serializable]
    [DataContract(Name = "package-export-uri-params", Namespace = "payment")]
    public class ExportPackageUriParams
    {
        /// <summary>
        /// The packe identifier.
        /// </summary>
        [DataMember(Name = "package-id", EmitDefaultValue = false)]
        public string PackageId { get; set; }

        /// <summary>
        /// The requested format for exporting.
        /// </summary>
        [DataMember(Name = "format", EmitDefaultValue = false)]
        public string Format { get; set; }
    }
}

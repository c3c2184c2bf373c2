using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Service operation URI parameters that is agned for export of the transfer folder.
    /// </summary>
    [Serializable]
    [DataContract(Name = "transfer-packages-uri-params", Namespace = "payment")]
    public class TransferPackagesUriParams
    {
        /// <summary>
        /// Identifier of the packege.
        /// </summary>
        [DataMember(Name = "package-id-list")]
        public List<string> PackageIds { get; set; }
    }
}

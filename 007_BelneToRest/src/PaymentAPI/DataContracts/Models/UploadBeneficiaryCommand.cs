/*
 * Request bodies for uploading file content: one for beneficiaries, one for drafts, and a
 * transfers variant. Each carries the raw bytes, their content type, and whether the first row is
 * a header; the drafts command adds an account type, a package name and description, and a source
 * account. UploadTransfersCommand adds no members and declares the same contract name as
 * UploadDraftsCommand. The Required marks are data annotations checked by model validation, not by
 * the serializers.
 */
#pragma warning disable 1591

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System = global::System;
    using Linq = global::System.Linq;
    using Collections = global::System.Collections.Generic;
    using Serialization = global::System.Runtime.Serialization;
    using Text = global::System.Text;
    using IO = global::System.IO;
    using Net = global::System.Net;
    using Http = global::System.Net.Http;
    using Xml = global::System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;

    [Serialization::DataContract(Name = "upload-beneficiary-command", Namespace = "payment")]
    [System.Serializable]
    public partial class UploadBeneficiaryCommand
    {
        [Serialization::DataMember(Name = "content-type"), Required]
        public string ContentType { get; set; }

        /// <summary>
        /// A byte array, which the data contract serializers encode as base64, so the payload is
        /// about a third larger than the raw file.
        /// </summary>
        [Serialization::DataMember(Name = "content"), Required]
        public byte[] Content { get; set; }

        /// <summary>
        /// A plain bool with no EmitDefaultValue setting, so it is always written and deserializes
        /// as false when omitted.
        /// </summary>
        [Serialization::DataMember(Name = "contains-header")]
        public bool ContainsHeader { get; set; }
    }

    [Serialization::DataContract(Name = "upload-drafts-command", Namespace = "payment")]
    [System.Serializable]
    public partial class UploadDraftsCommand
    {
        [Serialization::DataMember(Name = "account-type"), Required]
        public string AccountType { get; set; }

        [Serialization::DataMember(Name = "content-type"), Required]
        public string ContentType { get; set; }

        [Serialization::DataMember(Name = "content"), Required]
        public byte[] Content { get; set; }

        [Serialization::DataMember(Name = "package-name")]
        public string PackageName { get; set; }

        [Serialization::DataMember(Name = "package-description")]
        public string PackageDescription { get; set; }

        /// <summary>
        /// Optional, unlike the account type, content type and content, which are marked Required.
        /// </summary>
        [Serialization::DataMember(Name = "source-account")]
        public string SourceAccount { get; set; }

        [Serialization::DataMember(Name = "contains-header")]
        public bool ContainsHeader { get; set; }
    }

    [Serialization::DataContract(Name = "upload-drafts-command", Namespace = "payment")]
    [System.Serializable]
    public partial class UploadTransfersCommand : UploadDraftsCommand
    {

    }
}

#pragma warning restore 1591

using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.ContentAPI.DataContracts.Models
{
    /// <summary>
    /// The Document contracts contains the information about a document in the repository.
    /// </summary>
    [DataContract(Name = "document", Namespace = "content-management")]
    [Serializable]
    public class Document : ContentItem
    {
        /// <summary>
        /// Sets the kind of the content
        /// </summary>
        public Document()
        {
            // Set in the constructor so every Document carries the "document" discriminator value
            // even before any data is assigned.
            Kind = "document";
        }

        /// <summary>
        /// The media type (PDF, TXT, IMG, HTML, DOC, DOCX, XLS, XLSX, etc...)
        /// </summary>
        [DataMember(Name = "media-type")]
        public string MediaType { get; set; }

        /// <summary>
        /// The purpose of the filing case. This property is very important, as this attribute is used for content resolution.It is recommended to provide filing-purpose as it is used in conjunction with filing-case-number for more accurate and faster searching of files, resulting in improved content management
        /// </summary>
        [DataMember(Name = "filing-purpose")]
        public string FilingPurpose { get; set; }

        /// <summary>
        /// The unique case identifier
        /// </summary>
        [DataMember(Name = "filing-case-number")]
        public string FilingCaseNumber { get; set; }

        /// <summary>
        /// The size of the document in bytes.
        /// </summary>
        [DataMember(Name = "size")]
        public int Size { get; set; }
    }

    /// <summary>
    /// The DocumentList contracts contains the information about a documents.
    /// </summary>
    [DataContract(Name = "document-list", Namespace = "content-management")]
    [Serializable]
    public class DocumentList
    {
        /// <summary>
        /// A list of documents.
        /// </summary>
        [DataMember(Name = "documents")]
        public System.Collections.Generic.IList<Document> Documents { get; set; }
    }

    /// <summary>
    /// The update command data contracts.
    /// </summary>
    [DataContract(Name = "document-update-command", Namespace = "content-management")]
    [Serializable]
    public class UpdateDocumentCommand
    {
        /// <summary>
        /// The Document to be updated
        /// </summary>
        [DataMember(Name = "payload")]
        public Document Payload { get; set; }
    }

    /// <summary>
    /// The upload JSON command data contracts.
    /// </summary>
    [DataContract(Name = "document-upload-json-command", Namespace = "content-management")]
    [Serializable]
    public class UploadJsonDocumentCommand
    {
        /// <summary>
        /// Base64-encoded string that represents the document.
        /// </summary>
        [DataMember(Name = "content")]
        public byte[] Content { get; set; }

        /// <summary>
        /// The name of the document.
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The media type (PDF, TXT, IMG, HTML).
        /// </summary>
        [DataMember(Name = "media-type")]
        public string MediaType { get; set; }

        /// <summary>
        /// The purpose of the filing case.
        /// </summary>
        [DataMember(Name = "filing-purpose")]
        public string FilingPurpose { get; set; }

        /// <summary>
        /// The unique case identifier
        /// </summary>
        [DataMember(Name = "filing-case-number")]
        public string FilingCaseNumber { get; set; }
    }

    /// <summary>
    /// The upload command data contract
    /// </summary>
    [DataContract(Name = "document-upload-command", Namespace = "content-management")]
    [Serializable]
    public class UploadDocumentCommand
    {
        /// <summary>
        /// The document stream to be uploaded.
        /// </summary>
        [DataMember(Name = "content-stream")]
        public System.IO.Stream ContentStream { get; set; }
        
        /// <summary>
        /// The name of the document.
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The media type (PDF, TXT, IMG, HTML).
        /// </summary>
        [DataMember(Name = "media-type")]
        public string MediaType { get; set; }

        /// <summary>
        /// The purpose of the filing case.
        /// </summary>
        [DataMember(Name = "filing-purpose")]
        public string FilingPurpose { get; set; }

        /// <summary>
        /// The unique case identifier
        /// </summary>
        [DataMember(Name = "filing-case-number")]
        public string FilingCaseNumber { get; set; }
    }

    /// <summary>
    /// The multiple upload command data contract
    /// </summary>
    [DataContract(Name = "document-multipleupload-command", Namespace = "content-management")]
    [Serializable]
    public class UploadMultipleDocumentCommand
    {
        /// <summary>
        /// The documents to be uploaded.
        /// </summary>
        [DataMember(Name = "content-stream-1")]
        public System.IO.Stream ContentStream1 { get; set; }

        /// <summary>
        /// The documents to be uploaded. Is optional, if used, be sure to populate the respective offset in other parameter arrays.
        /// </summary>
        [DataMember(Name = "content-stream-2")]
        public System.IO.Stream ContentStream2 { get; set; }

        /// <summary>
        /// The documents to be uploaded. Is optional, if used, be sure to populate the respective offset in other parameter arrays.
        /// </summary>
        [DataMember(Name = "content-stream-3")]
        public System.IO.Stream ContentStream3 { get; set; }

        /// <summary>
        /// The documents to be uploaded. Is optional, if used, be sure to populate the respective offset in other parameter arrays.
        /// </summary>
        [DataMember(Name = "content-stream-4")]
        public System.IO.Stream ContentStream4 { get; set; }

        /// <summary>
        /// The documents to be uploaded. Is optional, if used, be sure to populate the respective offset in other parameter arrays.
        /// </summary>
        [DataMember(Name = "content-stream-5")]
        public System.IO.Stream ContentStream5 { get; set; }

        /// <summary>
        /// The names of the documents.
        /// </summary>
        [DataMember(Name = "names")]
        public string[] Names { get; set; }

        /// <summary>
        /// The media types (PDF, TXT, IMG, HTML) of the documents.
        /// </summary>
        [DataMember(Name = "media-types")]
        public string[] MediaTypes { get; set; }

        /// <summary>
        /// The purposes of the filing cases.
        /// </summary>
        [DataMember(Name = "filing-purposes")]
        public string[] FilingPurposes { get; set; }

        /// <summary>
        /// The unique case identifiers.
        /// </summary>
        [DataMember(Name = "filing-case-numbers")]
        public string[] FilingCaseNumbers { get; set; }

        /// <summary>
        /// The command constructor
        /// </summary>
        public UploadMultipleDocumentCommand()
        {

        }

        /// <summary>
        /// The command constructor, allows for initialization of 2 up to 5 streams with their respective names and filing parameters.
        /// </summary>
        /// <param name="streams">The documents to be uploaded.</param>
        /// <param name="names">The names of the documents.</param>
        /// <param name="mediaTypes">The media types (PDF, TXT, IMG, HTML) of the documents.</param>
        /// <param name="filingPurposes">The purposes of the filing cases.</param>
        /// <param name="filingCaseNumbers">The unique case identifiers.</param>
        public UploadMultipleDocumentCommand(System.IO.Stream[] streams, string[] names, string[] mediaTypes, string[] filingPurposes, string[] filingCaseNumbers)
        {

            // The streams are stored before the count check, so a stream count over 5 still sets
            // streams 1 to 5 before the exception is thrown.
            if (streams.Length >= 2)
            {
                ContentStream1 = streams[0];
                ContentStream2 = streams[1];
            }
            // Each slot beyond the second is filled only when the array is long enough; unused
            // slots stay null.
            if (streams.Length >= 3)
            {
                ContentStream3 = streams[2];
            }

            if (streams.Length >= 4)
            {
                ContentStream4 = streams[3];
            }

            if (streams.Length >= 5)
            {
                ContentStream5 = streams[4];
            }

            // Only 2 to 5 streams are accepted. For example, 1 or 6 streams throws here, and a
            // null array throws earlier, when Length is read.
            if (streams.Length < 2 || streams.Length > 5)
            {
                throw new ArgumentException("Stream number not supported (2-5 streams only).");
            }

            // Names, purposes and case numbers must line up one-to-one with the streams;
            // mediaTypes is left out of this check and may be null.
            if (streams.Length != names.Length || streams.Length != filingPurposes.Length || streams.Length != filingCaseNumbers.Length)
            {
                throw new ArgumentException("Array lengths must be equal (2-5 streams only).");
            }

            // The arrays are stored as given, without copying, so later changes by the caller show
            // through.
            Names = names;
            FilingPurposes = filingPurposes;
            FilingCaseNumbers = filingCaseNumbers;

            // MediaTypes stays null when no media types are supplied.
            if (mediaTypes != null)
                MediaTypes = mediaTypes;

        }

        /// <summary>
        /// Delivers one of 5 streams with respect to index.
        /// </summary>
        /// <param name="contentStreamNumber">Take value of 1-5 inclusive.</param>
        /// <returns>The respective stream of content.</returns>
        public System.IO.Stream GetContentStream(int contentStreamNumber)
        {
            // Stream numbers are 1-based to match the content-stream-1..5 names; any other number
            // throws.
            if (contentStreamNumber == 1)
                return ContentStream1;
            else if (contentStreamNumber==2)
                return ContentStream2;
            else if (contentStreamNumber == 3)
                return ContentStream3;
            else if (contentStreamNumber == 4)
                return ContentStream4;
            else if (contentStreamNumber == 5)
                return ContentStream5;
            else
                throw new ArgumentException("Supply 1-5 for content stream access.");
        }

    }

    /// <summary>
    /// The move command data contract
    /// </summary>
    [DataContract(Name = "document-move-command", Namespace = "content-management")]
    [Serializable]
    public class MoveDocumentCommand
    {
        /// <summary>
        /// Destination folder id.
        /// </summary>
        [DataMember(Name = "destination-folder-id")]
        public string DestinationFolderId { get; set; }

        /// <summary>
        /// Destination repository name. Default is to move to current repository.
        /// </summary>
        [DataMember(Name = "destination-repo")]
        public string DestinationRepo { get; set; }

        /// <summary>
        /// Overwrite toggle - replace file if it already exists in new location.
        /// </summary>
        [DataMember(Name = "overwrite")]
        public bool Overwrite { get; set; }

        /// <summary>
        /// Filing purpose if destination repository is de-legalized
        /// </summary>
        [DataMember(Name = "destination-filing-purpose")]
        public string DestinationFilingPurpose { get; set; }

    }
}

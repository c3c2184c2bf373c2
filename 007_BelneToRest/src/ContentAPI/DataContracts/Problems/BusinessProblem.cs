using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace BelneTo.Rest.ContentAPI.DataContracts.Problems
{
    /// <summary>
    /// Class that defines the business problem problem.
    /// </summary>
    [DataContract(Name = "business-problem", Namespace = "content")]
    [Serializable]
    public class BusinessProblem
    {
        /// <summary>
        /// The problem name.
        /// </summary>
        [DataMember(Name = "problem", EmitDefaultValue = false)]
        public string Problem { get; set; }

        /// <summary>
        /// The message.
        /// </summary>
        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }

        /// <summary>
        /// Error details.
        /// </summary>
        [DataMember(Name = "details", EmitDefaultValue = false)]
        public string Details { get; set; }
    }

    /// <summary>
    /// DataContract "Document not found problem"
    /// </summary>
    [DataContract(Name = "document-not-found-problem-v1")]
    [Serializable]
    public class DocumentNotFoundProblem : BusinessProblem
    {
        /// <summary>
        /// Kept only on the instance and never exposed as a data member, so it is not serialized to
        /// the client.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Creates instance with specified exception.
        /// </summary>
        /// <param name="ex"></param>
        public DocumentNotFoundProblem(Exception ex)
        {
            // The problem, message and details texts are fixed; only the exception differs from
            // one instance to another.
            Problem = "document-not-found";
            Message = "Document not found";
            Details = "Document is not found";

            _exception = ex;
        }
    }

    /// <summary>
    /// DataContract "Folder not found problem"
    /// </summary>
    [DataContract(Name = "folder-not-found-problem-v1")]
    [Serializable]
    public class FolderNotFoundProblem : BusinessProblem
    {
        /// <summary>
        /// Held for server-side use only; it is not a data member, so it is not serialized.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Creates instance with specified exception.
        /// </summary>
        /// <param name="ex"></param>
        public FolderNotFoundProblem(Exception ex)
        {
            // Fixed texts identify this problem to the client whatever exception caused it.
            Problem = "folder-not-found";
            Message = "Folder not found";
            Details = "Folder is not found";

            _exception = ex;
        }
    }

    /// <summary>
    /// DataContract "Format not supported problem"
    /// </summary>
    [DataContract(Name = "format-not-supported-problem-v1")]
    [Serializable]
    public class FormatNotSupportedProblem : BusinessProblem
    {
        /// <summary>
        /// Not a data member, so the exception never appears in the response.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Creates instance with specified exception.
        /// </summary>
        /// <param name="ex"></param>
        public FormatNotSupportedProblem(Exception ex)
        {
            // The problem code is fixed, so clients can branch on it.
            Problem = "format-not-supported";
            Message = "Format not supported";
            Details = "Format is not supported";

            _exception = ex;
        }
    }

    /// <summary>
    /// DataContract "Local file not accessible problem"
    /// </summary>
    [DataContract(Name = "file-not-accesible-problem-v1")]
    [Serializable]
    public class LocalFileNotAccessibleProblem : BusinessProblem
    {
        /// <summary>
        /// The exception stays out of the serialized problem.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Creates instance with specified exception.
        /// </summary>
        /// <param name="ex"></param>
        public LocalFileNotAccessibleProblem(Exception ex)
        {
            // The problem code "local-file-not-accessible" differs from the contract name
            // "file-not-accesible-problem-v1"; keep both as they are, since clients may match on
            // either.
            Problem = "local-file-not-accessible";
            Message = "Local file not accessible";
            Details = "Local file is not accessible";

            _exception = ex;
        }
    }

    /// <summary>
    /// DataContract "Paging out of range problem"
    /// </summary>
    [DataContract(Name = "paging-out-of-range-problem-v1")]
    [Serializable]
    public class PagingOutOfRangeProblem : BusinessProblem
    {
        /// <summary>
        /// The exception is not serialized.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Creates instance with specified exception.
        /// </summary>
        /// <param name="ex"></param>
        public PagingOutOfRangeProblem(Exception ex)
        {
            // Fixed texts; the caller's exception only rides along in the private field.
            Problem = "paging-out-of-range";
            Message = "Paging out of range";
            Details = "Requested paging is out of range";

            _exception = ex;
        }
    }

    /// <summary>
    /// DataContract "Property missing problem"
    /// </summary>
    [DataContract(Name = "property-missing-problem-v1")]
    [Serializable]
    public class PropertyMissingProblem : BusinessProblem
    {
        /// <summary>
        /// The exception is not serialized.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Creates instance with specified exception.
        /// </summary>
        /// <param name="ex"></param>
        public PropertyMissingProblem(Exception ex)
        {
            Problem = "property-missing";
            Message = "Property missing";
            Details = "Property is missing";

            _exception = ex;
        }
    }

    /// <summary>
    /// DataContract "Repository not found problem"
    /// </summary>
    [DataContract(Name = "repository-unavailable-problem-v1")]
    [Serializable]
    public class RepositoryNotFoundProblem : BusinessProblem
    {
        /// <summary>
        /// The exception is not serialized.
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Creates instance with specified exception.
        /// </summary>
        /// <param name="ex"></param>
        public RepositoryNotFoundProblem(Exception ex)
        {
            // The class is named "not found" but the code and texts say "repository-unavailable";
            // clients see the texts, not the class name.
            Problem = "repository-unavailable";
            Message = "Repository unavailable";
            Details = "Repository is unavailable";

            _exception = ex;
        }
    }
}

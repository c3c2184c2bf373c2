using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    /// <summary>
    /// DataContract of TemplatesRenderHeaders
    /// </summary>
    [DataContract(Name = "Templates-Render-Headers", Namespace = "correspondence")]
    [Serializable]
    public class TemplatesRenderHeaders
    {
        /// <summary>
        /// The content type.
        /// </summary>

        [DataMember(Name = "Content-Type", EmitDefaultValue = false)]
        public string ContentType { get; set; }

        /// <summary>
        /// The content disposition.
        /// </summary>
        [DataMember(Name = "Content-Disposition", EmitDefaultValue = false)]
        public string ContentDisposition { get; set; }
    }
}

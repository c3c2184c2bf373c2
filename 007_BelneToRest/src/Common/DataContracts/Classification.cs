using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.Common.DataContracts
{
    /// <summary>
    /// Classification of symbol reference
    /// </summary>
    public class Classification
    {
        /// <summary>
        /// Gets or sets the classification of symbol reference
        /// </summary>
        [Required]
        public string ClassificationId { get; set; }

        /// <summary>
        /// Gets or sets the classification name
        /// </summary>
        [Required]
        public string Name { get; set; }
    }
}

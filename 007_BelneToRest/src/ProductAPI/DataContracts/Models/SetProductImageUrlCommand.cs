/*
 * Command body carrying a product's new image URL and cover image URL.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "set-product-image-url-command", Namespace = "product")]
    public class SetProductImageUrlCommand
    {
        /// <summary>
        /// With the default EmitDefaultValue, a null URL is still serialized.
        /// </summary>
        [DataMember(Name = "image-url")]
        public string ImageUrl { get; set; }

        [DataMember(Name = "cover-image-url")]
        public string CoverImageUrl { get; set; }
    }
}

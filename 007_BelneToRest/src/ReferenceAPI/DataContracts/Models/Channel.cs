using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.Models
{
    /// <summary>
    /// Describes the channel
    /// </summary>
	[DataContract(Name = "channel", Namespace = "reference")]
    [Serializable]
	public class Channel
    {
        /// <summary>
        /// Gets or sets the code of the channel
        /// </summary>
		[DataMember(Name = "code", EmitDefaultValue = false)]
		public string Code { get; set; }

        /// <summary>
        /// Gets or sets literal of the channel
        /// </summary>
		[DataMember(Name = "literal", EmitDefaultValue = false)]
		public string Literal { get; set; }

        /// <summary>
        /// Gets or sets description of the channel
        /// </summary>
		[DataMember(Name = "description", EmitDefaultValue = false)]
		public string Description { get; set; }

        /// <summary>
        /// Gets or sets parent id
        /// </summary>
		[DataMember(Name = "parent-channel-id", EmitDefaultValue = false)]
		public long? ParentChannelId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this channel is common for all childs
        /// </summary>
		[DataMember(Name = "is-leaf", EmitDefaultValue = false)]
		public bool? IsLeaf { get; set; }
	}
}

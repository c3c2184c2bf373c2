using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.Models
{
    /// <summary>
    /// Represents list of channel
    /// </summary>
	[DataContract(Name = "channel-list", Namespace = "reference")]
    [Serializable]
	public class ChannelList
    {
        /// <summary>
        /// Gets or sets the items
        /// </summary>
		[DataMember(Name = "items", EmitDefaultValue = false)]
		public List<Channel> Items { get; set; }
	}
}

/*
 * Result row pairing a topic id and title with its group id and description. The bare DataContract
 * sets neither name nor namespace, so the contract name is the class name and the namespace comes
 * from the CLR namespace.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UserMessages 
{
    /// <summary>
    /// Represents a serialized DialogAPI UserMessages GetTopicListResult object.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetTopicListResult
    {
        #region Public Properties
        [DataMember(Name = "topic-id")]
		public int TopicId { get; set; }

		[DataMember(Name = "title")]
		public string Title { get; set; }

		[DataMember(Name = "group-id")]
		public int GroupId { get; set; }

		[DataMember(Name = "group-description")]
		public string GroupDescription { get; set; }

		#endregion
	}
}

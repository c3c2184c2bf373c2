using System;
namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class SocialMediaBehavior
	/// </summary>

	[System.Runtime.Serialization.DataContract(Name = "social-media-behavior", Namespace = "profile")]
	[System.Serializable()]

	public class SocialMediaBehavior
	{
		/// <summary>
		/// Gets or sets FacebookFriends
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "facebook-friends", EmitDefaultValue = false)]
		public int? FacebookFriends { get; set; }

		/// <summary>
		/// Gets or sets FacebookPosts
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "facebook-posts", EmitDefaultValue = false)]
		public int? FacebookPosts { get; set; }

		/// <summary>
		/// Gets or sets FacebookComments
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "facebook-comments", EmitDefaultValue = false)]
		public int? FacebookComments { get; set; }

		/// <summary>
		/// Gets or sets LinkedInConnections
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "linked-in-connections", EmitDefaultValue = false)]
		public int? LinkedInConnections { get; set; }

		/// <summary>
		/// Gets or sets LinkedInPosts
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "linked-in-posts", EmitDefaultValue = false)]
		public int? LinkedInPosts { get; set; }

		/// <summary>
		/// Gets or sets LinkedInComments
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "linked-in-comments", EmitDefaultValue = false)]
		public int? LinkedInComments { get; set; }

		/// <summary>
		/// Gets or sets TwitterFollowers
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "twitter-followers", EmitDefaultValue = false)]
		public int? TwitterFollowers { get; set; }

		/// <summary>
		/// Gets or sets TwitterTweets
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "twitter-tweets", EmitDefaultValue = false)]
		public int? TwitterTweets { get; set; }

		/// <summary>
		/// Gets or sets TwitterMentions
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "twitter-mentions", EmitDefaultValue = false)]
		public int? TwitterMentions { get; set; }
	}
}

using System;
namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class ChannelBehavior
	/// </summary>

	[System.Runtime.Serialization.DataContract(Name = "channel-behavior", Namespace = "profile")]
	[System.Serializable()]
	public class ChannelBehavior
	{
		/// <summary>
		/// Gets or sets MobileSessions
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "mobile-sessions", EmitDefaultValue = false)]
		public int? MobileSessions { get; set; }

		/// <summary>
		/// Gets or sets WebSessions
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "web-sessions", EmitDefaultValue = false)]
		public int? WebSessions { get; set; }

		/// <summary>
		/// Gets or sets AtmVisits
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "atm-visits", EmitDefaultValue = false)]
		public int? AtmVisits { get; set; }

		/// <summary>
		/// Gets or sets BranchVisits
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "branch-visits", EmitDefaultValue = false)]
		public int? BranchVisits { get; set; }

		/// <summary>
		/// Gets or sets CcCalls
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "cc-calls", EmitDefaultValue = false)]
		public int? CcCalls { get; set; }

		/// <summary>
		/// Gets or sets MobileTransactions
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "mobile-transactions", EmitDefaultValue = false)]
		public int? MobileTransactions { get; set; }

		/// <summary>
		/// Gets or sets WebTransactions
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "web-transactions", EmitDefaultValue = false)]
		public int? WebTransactions { get; set; }

		/// <summary>
		/// Gets or sets AtmTransactions
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "atm-transactions", EmitDefaultValue = false)]
		public int? AtmTransactions { get; set; }

		/// <summary>
		/// Gets or sets BranchTransactions
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "branch-transactions", EmitDefaultValue = false)]
		public int? BranchTransactions { get; set; }

		/// <summary>
		/// Gets or sets CcTransactions
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "cc-transactions", EmitDefaultValue = false)]
		public int? CcTransactions { get; set; }

		/// <summary>
		/// Gets or sets UnresolvedIssues
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "unresolved-issues", EmitDefaultValue = false)]
		public int? UnresolvedIssues { get; set; }
	}
}

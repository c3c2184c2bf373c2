using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Experience.DialogAPI.Contracts.V1.QueryParams.UI
{
	/// <summary>
	///	Zone parts query parameters
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "dialog", Name = "zone-parts-query-params")]
	public class ZonePartsQueryParams{
		/// <summary> 
		/// True - has checking account
		/// </summary>
		[DataMember(Name = "has-checking-account")]
		public System.Boolean HasCheckingAccount { get; set; }

		/// <summary> 
		/// True - has saving account
		/// </summary>
		[DataMember(Name = "has-savings-account")]
		public System.Boolean HasSavingsAccount { get; set; }

		/// <summary> 
		/// True - has load account
		/// </summary>
		[DataMember(Name = "has-loan-account")]
		public System.Boolean HasLoanAccount { get; set; }

		/// <summary> 
		/// True - has CMS account
		/// </summary>
		[DataMember(Name = "has-cms-account")]
		public System.Boolean HasCmsAccount { get; set; }

		/// <summary> 
		/// True - has ITrading account
		/// </summary>
		[DataMember(Name = "has-itrading-account")]
		public System.Boolean HasItradingAccount { get; set; }
	}
}

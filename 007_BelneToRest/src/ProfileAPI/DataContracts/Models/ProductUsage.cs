using System;
namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class ProductUsage
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "product-usage", Namespace = "profile")]
	[System.Serializable()]
	public class ProductUsage
	{
		/// <summary>
		/// Gets or sets ProductsUsed
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "products-used", EmitDefaultValue = false)]
		public int? ProductsUsed { get; set; }

		/// <summary>
		/// Gets or sets AccountsUsed
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "accounts-used", EmitDefaultValue = false)]
		public int? AccountsUsed { get; set; }

		/// <summary>
		/// Gets or sets AverageLiabilities
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "average-liabilities", EmitDefaultValue = false)]
		public decimal? AverageLiabilities { get; set; }

		/// <summary>
		/// Gets or sets AverageDeposits
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "average-deposits", EmitDefaultValue = false)]
		public decimal? AverageDeposits { get; set; }

		/// <summary>
		/// Gets or sets CreditLimitUtilization
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "credit-limit-utilization", EmitDefaultValue = false)]
		public decimal? CreditLimitUtilization { get; set; }

		/// <summary>
		/// Gets or sets TotalArrears
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "total-arrears", EmitDefaultValue = false)]
		public decimal? TotalArrears { get; set; }

		/// <summary>
		/// Gets or sets ReceivesSalary
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "receives-salary", EmitDefaultValue = false)]
		public bool? ReceivesSalary { get; set; }

		/// <summary>
		/// Gets or sets UsesCurrentAccount
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "uses-current-account", EmitDefaultValue = false)]
		public bool? UsesCurrentAccount { get; set; }

		/// <summary>
		/// Gets or sets UsesCreditCard
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "uses-credit-card", EmitDefaultValue = false)]
		public bool? UsesCreditCard { get; set; }

		/// <summary>
		/// Gets or sets UsesOverdraft
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "uses-overdraft", EmitDefaultValue = false)]
		public bool? UsesOverdraft { get; set; }

		/// <summary>
		/// Gets or sets UsesMortgage
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "uses-mortgage", EmitDefaultValue = false)]
		public bool? UsesMortgage { get; set; }

		/// <summary>
		/// Gets or sets UsesConsumerCredit
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "uses-consumer-credit", EmitDefaultValue = false)]
		public bool? UsesConsumerCredit { get; set; }
	}
}

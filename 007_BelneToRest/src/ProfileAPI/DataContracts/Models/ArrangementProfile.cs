using System; 

namespace BelneTo.Rest.ProfileAPI.DataContracts.Models
{
	/// <summary>
	/// Class ArrangementProfile
	/// </summary>

	[System.Runtime.Serialization.DataContract(Name = "arrangement-profile", Namespace = "profile")]
	[System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/profile")]
	public class ArrangementProfile
	{
		/// <summary>
		/// Gets or sets ArrangementNumber
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
		public string ArrangementNumber { get; set; }

		/// <summary>
		/// Gets or sets Kind
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "kind", EmitDefaultValue = false)]
		public string Kind { get; set; }

		/// <summary>
		/// Gets or sets LifecycleStatus
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "lifecycle-status", EmitDefaultValue = false)]
		public string LifecycleStatus { get; set; }

		/// <summary>
		/// Gets or sets NextInstallmentAmount
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "next-installment-amount", EmitDefaultValue = false)]
		public double? NextInstallmentAmount { get; set; }

		/// <summary>
		/// Gets or sets MinimumRepaymentAmount
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "minimum-repayment-amount", EmitDefaultValue = false)]
		public double? MinimumRepaymentAmount { get; set; }

		/// <summary>
		/// Gets or sets TotalRepaidAmount
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "total-repaid-amount", EmitDefaultValue = false)]
		public double? TotalRepaidAmount { get; set; }

		/// <summary>
		/// Gets or sets NextInstallmentDate
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "next-installment-date", EmitDefaultValue = false)]
		public DateTime? NextInstallmentDate { get; set; }

		/// <summary>
		/// Gets or sets RemainingInstallments
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "remaining-installments", EmitDefaultValue = false)]
		public int? RemainingInstallments { get; set; }

		/// <summary>
		/// Gets or sets DaysOverdue
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "days-overdue", EmitDefaultValue = false)]
		public int? DaysOverdue { get; set; }

		/// <summary>
		/// Gets or sets AmountOverdue
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "amount-overdue", EmitDefaultValue = false)]
		public decimal? AmountOverdue { get; set; }
		
		/// <summary>
		/// Gets or sets FirstSalaryDate
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "first-salary-date", EmitDefaultValue = false)]
		public DateTime? FirstSalaryDate { get; set; }

		/// <summary>
		/// Gets or sets FirstTransactionDate
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "first-transaction-date", EmitDefaultValue = false)]
		public DateTime? FirstTransactionDate { get; set; }

		/// <summary>
		/// Gets or sets LastTransactionDate
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "last-transaction-date", EmitDefaultValue = false)]
		public DateTime? LastTransactionDate { get; set; }

		/// <summary>
		/// Gets or sets LastStatementDate
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "last-statement-date", EmitDefaultValue = false)]
		public DateTime? LastStatementDate { get; set; }

		/// <summary>
		/// Gets or sets FirstDisbursementDate
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "first-disbursement-date", EmitDefaultValue = false)]
		public DateTime? FirstDisbursementDate { get; set; }

		/// <summary>
		/// Gets or sets UnclearedChecks
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "uncleared-checks", EmitDefaultValue = false)]
		public int? UnclearedChecks { get; set; }

		/// <summary>
		/// Gets or sets InterestDue
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "interest-due", EmitDefaultValue = false)]
		public decimal? InterestDue { get; set; }

		/// <summary>
		/// Gets or sets InterestDueDate
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "interest-due-date", EmitDefaultValue = false)]
		public DateTime? InterestDueDate { get; set; }
		
		/// <summary>
		/// Gets or sets InterestAtMaturity
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "interest-at-maturity", EmitDefaultValue = false)]
		public decimal? InterestAtMaturity { get; set; }
	}
}

using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Transaction fee request. Charge is typed as object, so its serialized shape depends on
        /// the runtime value. ValueDate is nullable and is left out when unset. The creditor-side
        /// fields mirror the debtor fields of ServiceFeeCalculationRequest.
        /// </summary>
        [Serializable]
        [DataContract(Name = "transaction-fee-request", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class TransactionFeeRequest   {
            /// <summary>
            /// Gets or Sets CustomerNumber
            /// </summary>
            [DataMember(Name="customer-number", EmitDefaultValue = false)]
            public string CustomerNumber { get; set; }
            /// <summary>
            /// Gets or Sets ArrangementNumber
            /// </summary>
            [DataMember(Name="arrangement-number", EmitDefaultValue = false)]
            public string ArrangementNumber { get; set; }

            /// <summary>
            /// Gets or Sets TransactionAmount
            /// </summary>
            [DataMember(Name="transaction-amount", EmitDefaultValue = false)]
            public Currency TransactionAmount { get; set; }
            /// <summary>
            /// Gets or Sets ServiceCode
            /// </summary>
            [DataMember(Name="service-code", EmitDefaultValue = false)]
            public string ServiceCode { get; set; }
            /// <summary>
            /// Gets or Sets ChannelCode
            /// </summary>
            [DataMember(Name="channel-code", EmitDefaultValue = false)]
            public string ChannelCode { get; set; }
            /// <summary>
            /// Gets or Sets ExchangeDirection
            /// </summary>
            [DataMember(Name="exchange-direction", EmitDefaultValue = false)]
            public string ExchangeDirection { get; set; }
            /// <summary>
            /// Gets or Sets PurposeCode
            /// </summary>
            [DataMember(Name="purpose-code", EmitDefaultValue = false)]
            public string PurposeCode { get; set; }

            /// <summary>
            /// Gets or Sets ValueDate
            /// </summary>
            [DataMember(Name="value-date", EmitDefaultValue = false)]
            public DateTime? ValueDate { get; set; }
            /// <summary>
            /// Gets or Sets Urgency
            /// </summary>
            [DataMember(Name="urgency", EmitDefaultValue = false)]
            public string Urgency { get; set; }

            /// <summary>
            /// Gets or Sets Charge
            /// </summary>
            [DataMember(Name="charge", EmitDefaultValue = false)]
            public object Charge { get; set; }
            /// <summary>
            /// Gets or Sets DebtorAccount
            /// </summary>
            [DataMember(Name="debtor-account", EmitDefaultValue = false)]
            public string DebtorAccount { get; set; }
            /// <summary>
            /// Gets or Sets CreditorAccount
            /// </summary>
            [DataMember(Name="creditor-account", EmitDefaultValue = false)]
            public string CreditorAccount { get; set; }
            /// <summary>
            /// Gets or Sets CreditorCountry
            /// </summary>
            [DataMember(Name="creditor-country", EmitDefaultValue = false)]
            public string CreditorCountry { get; set; }
            /// <summary>
            /// Gets or Sets CreditorBankSwift
            /// </summary>
            [DataMember(Name="creditor-bank-swift", EmitDefaultValue = false)]
            public string CreditorBankSwift { get; set; }
        }
}

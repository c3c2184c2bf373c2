using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Fee calculation request. It repeats the core fields of ServiceFeeRequest and adds a
        /// transaction amount plus debtor-side details. There is no XmlRoot here, unlike most
        /// siblings, so XML serialization uses the default namespace. Every field is optional on
        /// the wire, and the codes are forwarded as opaque strings.
        /// </summary>
        [Serializable]
        [DataContract(Name = "service-fee-calculation-request", Namespace = "offer")]
        public class ServiceFeeCalculationRequest   {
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
            /// Gets or Sets DebtorAccount
            /// </summary>
            [DataMember(Name="debtor-account", EmitDefaultValue = false)]
            public string DebtorAccount { get; set; }
            /// <summary>
            /// Gets or Sets DebtorCountry
            /// </summary>
            [DataMember(Name="debtor-country", EmitDefaultValue = false)]
            public string DebtorCountry { get; set; }
            /// <summary>
            /// Gets or Sets DebtorBankSwift
            /// </summary>
            [DataMember(Name="debtor-bank-swift", EmitDefaultValue = false)]
            public string DebtorBankSwift { get; set; }
        }
}

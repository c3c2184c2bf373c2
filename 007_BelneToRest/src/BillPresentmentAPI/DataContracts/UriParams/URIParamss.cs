namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Uri params of Get request for Bills resources
    /// </summary>
    [DataContract(Name = "bills-get-uri-params", Namespace = "bill-presentment")]
    public class BillsGetUriParams 
    { 
        /// <summary>
        /// Bill ID to get
        /// </summary>
        [DataMember(Name="bill-id", EmitDefaultValue=false)]

        public string BillId { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Uri params of GetList for Bills resources
    /// </summary>
    [DataContract(Name = "bills-get-list-for-customer-uri-params", Namespace = "bill-presentment")]
    public class BillsGetListForCustomerUriParams 
    { 
        /// <summary>
        /// Issuer name
        /// </summary>
        [DataMember(Name="issuer-name", EmitDefaultValue=false)]

        public string IssuerName { get; set; }

        /// <summary>
        /// Payment status in which bills are filtered. If there are more statuses filter is OR type
        /// </summary>
        [DataMember(Name="statuses", EmitDefaultValue=false)]
        public List<string> Statuses { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Uri params of snooze request
    /// </summary>
    [DataContract(Name = "bills-snooze-uri-params", Namespace = "bill-presentment")]
    public class BillsSnoozeUriParams 
    { 
        /// <summary>
        /// Bill ID to put snooze
        /// </summary>
        [DataMember(Name="bill-id", EmitDefaultValue=false)]

        public string BillId { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Uri params of Get request for Issuers resources
    /// </summary>
    [DataContract(Name = "issuers-get-uri-params", Namespace = "bill-presentment")]
    public class IssuersGetUriParams 
    { 
        /// <summary>
        /// Issuer ID to get
        /// </summary>
        [DataMember(Name="issuer-id", EmitDefaultValue=false)]

        public string IssuerId { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Uri params of Get request for Issuers resources
    /// </summary>
    [DataContract(Name = "issuers-get-list-uri-params", Namespace = "bill-presentment")]
    public class IssuersGetListUriParams 
    { 
        /// <summary>
        /// Issuer name
        /// </summary>
        [DataMember(Name="issuer-name", EmitDefaultValue=false)]

        public string IssuerName { get; set; }

        /// <summary>
        /// Indicate whether direct debit is enabled
        /// </summary>
        [DataMember(Name="is-direct-debit-enabled", EmitDefaultValue=false)]

        public bool? IsDirectDebitEnabled { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Uri params of cancel request
    /// </summary>
    [DataContract(Name = "subscriptions-cancel-uri-params", Namespace = "bill-presentment")]
    public class SubscriptionsCancelUriParams 
    { 
        /// <summary>
        /// ID of subscription to cancel
        /// </summary>
        [DataMember(Name="subscription-id", EmitDefaultValue=false)]

        public string SubscriptionId { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Uri params of Get request for Subscriptions resources
    /// </summary>
    [DataContract(Name = "subscriptions-get-uri-params", Namespace = "bill-presentment")]
    public class SubscriptionsGetUriParams 
    { 
        /// <summary>
        /// ID of subscription to get
        /// </summary>
        [DataMember(Name="subscription-id", EmitDefaultValue=false)]

        public string SubscriptionId { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Uri params of Get request for Subscriptions resources
    /// </summary>
    [DataContract(Name = "subscriptions-get-list-uri-params", Namespace = "bill-presentment")]
    public class SubscriptionsGetListUriParams 
    { 
        /// <summary>
        /// Issuer name
        /// </summary>
        [DataMember(Name="issuer-name", EmitDefaultValue=false)]

        public string IssuerName { get; set; }

        /// <summary>
        /// Subscription statuses in which subscriptions are filtered. If there are more statuses filter is OR type
        /// </summary>
        [DataMember(Name="statuses", EmitDefaultValue=false)]

        public List<string> Statuses { get; set; }

        /// <summary>
        /// Mandate types
        /// </summary>
        [DataMember(Name="mandate-types", EmitDefaultValue=false)]

        public List<string> MandateTypes { get; set; }

        /// <summary>
        /// Debtor accounts
        /// </summary>
        [DataMember(Name="debtor-accounts", EmitDefaultValue=false)]

        public List<string> DebtorAccounts { get; set; }

        /// <summary>
        /// Creditor accounts
        /// </summary>
        [DataMember(Name="creditor-accounts", EmitDefaultValue=false)]

        public List<string> CreditorAccounts { get; set; }

        /// <summary>
        /// Amount lower bound
        /// </summary>
        [DataMember(Name="amount-low", EmitDefaultValue=true)]

        public decimal? AmountLow { get; set; }

        /// <summary>
        /// Amount higher bound
        /// </summary>
        [DataMember(Name="amount-high", EmitDefaultValue=true)]

        public decimal? AmountHigh { get; set; }

        /// <summary>
        /// Date from
        /// </summary>
        [DataMember(Name="date-from", EmitDefaultValue=false)]

        public DateTime? DateFrom { get; set; }

        /// <summary>
        /// Date to
        /// </summary>
        [DataMember(Name="date-to", EmitDefaultValue=false)]

        public DateTime? DateTo { get; set; }

        /// <summary>
        /// Currencies
        /// </summary>
        [DataMember(Name="currencies", EmitDefaultValue=false)]

        public List<string> Currencies { get; set; }
    }
}

namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Scheme of campaign-resource response
    /// </summary>
    [DataContract(Name = "campaign-resource", Namespace = "campaign")]
    [Serializable]
    public class CampaignResource 
    {
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="code", EmitDefaultValue=false)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets MediaUri
        /// </summary>
        [DataMember(Name="media-uri", EmitDefaultValue=false)]
        public string MediaUri { get; set; }

        /// <summary>
        /// Gets or Sets ContentType
        /// </summary>
        [DataMember(Name="content-type", EmitDefaultValue=false)]
        public string ContentType { get; set; }

        /// <summary>
        /// Gets or Sets MessageText
        /// </summary>
        [DataMember(Name="message-text", EmitDefaultValue=false)]
        public string MessageText { get; set; }

        /// <summary>
        /// Gets or Sets Language
        /// </summary>
        [DataMember(Name="language", EmitDefaultValue=false)]
        public string Language { get; set; }

        /// <summary>
        /// Gets or Sets ZoneKind
        /// </summary>
        [DataMember(Name="zone-kind", EmitDefaultValue=false)]
        public string ZoneKind { get; set; }

        /// <summary>
        /// Gets or Sets ZoneCode
        /// </summary>
        [DataMember(Name="zone-code", EmitDefaultValue=false)]
        public string ZoneCode { get; set; }
    }
}
namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Scheme of custommer response to campaign
    /// </summary>
    [DataContract(Name = "capture-campaign-response-command", Namespace = "campaign")]
    [Serializable]
    public class CaptureCampaignResponseCommand 
    {
        /// <summary>
        /// Gets or Sets ChannelCode
        /// </summary>
        [DataMember(Name="channel-code", EmitDefaultValue=false)]
        public string ChannelCode { get; set; }

        /// <summary>
        /// Gets or Sets CustomerNumber
        /// </summary>
        [DataMember(Name="customer-number", EmitDefaultValue=false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Gets or Sets CampaignCode
        /// </summary>
        [DataMember(Name="campaign-code", EmitDefaultValue=false)]
        public string CampaignCode { get; set; }

        /// <summary>
        /// Gets or Sets SourceUri
        /// </summary>
        [DataMember(Name="source-uri", EmitDefaultValue=false)]
        public string SourceUri { get; set; }

        /// <summary>
        /// Gets or Sets CampaignAction
        /// </summary>
        [DataMember(Name="campaign-action", EmitDefaultValue=false)]
        public string CampaignAction { get; set; }
    }
}
namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Scheme of campaign-offer response
    /// </summary>
    [DataContract(Name = "offer", Namespace = "campaign")]
    [Serializable]
    public class Offer 
    {
        /// <summary>
        /// Gets or Sets CampaignCode
        /// </summary>
        [DataMember(Name="campaign-code", EmitDefaultValue=false)]
        public string CampaignCode { get; set; }

        /// <summary>
        /// Gets or Sets CampaignTitle
        /// </summary>
        [DataMember(Name="campaign-title", EmitDefaultValue=false)]
        public string CampaignTitle { get; set; }

        /// <summary>
        /// Gets or Sets CampaignDescription
        /// </summary>
        [DataMember(Name="campaign-description", EmitDefaultValue=false)]
        public string CampaignDescription { get; set; }

        /// <summary>
        /// Gets or Sets ProductCode
        /// </summary>
        [DataMember(Name="product-code", EmitDefaultValue=false)]
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or Sets CampaignPriority
        /// </summary>
        [DataMember(Name="campaign-priority", EmitDefaultValue=false)]
        public string CampaignPriority { get; set; }

        /// <summary>
        /// Gets or Sets Resource
        /// </summary>
        [DataMember(Name="resource", EmitDefaultValue=false)]
        public CampaignResource Resource { get; set; }

        /// <summary>
        /// Gets or Sets CampaignEndDate
        /// </summary>
        [DataMember(Name="campaign-end-date", EmitDefaultValue=false)]
        public DateTime? CampaignEndDate { get; set; }

        /// <summary>
        /// Gets or Sets ChannelCode
        /// </summary>
        [DataMember(Name="channel-code", EmitDefaultValue=false)]
        public string ChannelCode { get; set; }
    }
}
namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    using BelneTo.Rest.CampaignAPI.DataContracts.Models;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Schema of list of campaign offers.
    /// </summary>
    [DataContract(Name = "offer-list", Namespace = "campaign")]
    [Serializable]
    public class OfferList 
    {
        /// <summary>
        /// List of campaign offers.
        /// </summary>
        [DataMember(Name="items", EmitDefaultValue=false)]
        public List<Offer> Items { get; set; }
    }
}
namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Scheme of validation problem
    /// </summary>
    [DataContract(Name = "validation-problemItem", Namespace = "campaign")]
    [Serializable]
    public class ValidationProblemItem 
    {
        /// <summary>
        /// Gets or Sets Field
        /// </summary>
        [DataMember(Name="field", EmitDefaultValue=false)]
        public string Field { get; set; }

        /// <summary>
        /// Gets or Sets Errors
        /// </summary>
        [DataMember(Name="errors", EmitDefaultValue=false)]
        public List<ValidationProblemItemErrorsItem> Errors { get; set; }
    }
}
namespace BelneTo.Rest.CampaignAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// Errors details item.
    /// </summary>
    [DataContract(Name = "validation-problemItem_errorsItem", Namespace = "campaign")]
    [Serializable]
    public class ValidationProblemItemErrorsItem 
    {
        /// <summary>
        /// Gets or Sets Error
        /// </summary>
        [DataMember(Name="error", EmitDefaultValue=false)]
        public string Error { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]
        public string Message { get; set; }
    }
}

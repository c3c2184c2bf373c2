/*
 * Segment contract whose DeliveryOption list describes per-option comparisons. Every member sets
 * EmitDefaultValue to false, so defaults are dropped on output; for example, an id of 0, a null
 * string or SatisfiesRelation set to false is omitted rather than written.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Segmentation
{
    [DataContract(Name = "customer-segment", Namespace = "dialog")]
    public class CustomerSegment
    {
        [DataMember(Name = "customer-segment-id", EmitDefaultValue = false)]
        public int SegmentId { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "delivery-options", EmitDefaultValue = false)]
        public List<DeliveryOption> DeliveryOptions { get; set; }
    }

    [DataContract(Name = "delivery-option", Namespace = "dialog")]
    public class DeliveryOption
    {
        [DataMember(Name = "delivery-option-id", EmitDefaultValue = false)]
        public int DeliveryOptionId { get; set; }

        [DataMember(Name = "data-member-name", EmitDefaultValue = false)]
        public string DataMemberName { get; set; }

        [DataMember(Name = "comparer", EmitDefaultValue = false)]
        public string Comparer { get; set; }

        /// <summary>
        /// Because false is the default, this member appears in output only when it is true. A
        /// missing member deserializes back to false, so the value survives a round trip.
        /// </summary>
        [DataMember(Name = "satisfies-relation", EmitDefaultValue = false)]
        public bool SatisfiesRelation { get; set; }

        [DataMember(Name = "relation-to-next-option", EmitDefaultValue = false)]
        public string RelationToNextOption { get; set; }

        [DataMember(Name = "referent-value", EmitDefaultValue = false)]
        public string ReferentValue { get; set; }
    } 
}

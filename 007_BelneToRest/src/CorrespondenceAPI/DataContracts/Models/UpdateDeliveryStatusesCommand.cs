/*
 * Command carrying a list of CommunicationStatus updates; EmitDefaultValue false leaves the
 * updates member out of serialized output when the list is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    [DataContract(Name = "update-delivery-statuses-command", Namespace = "correspondence")]
    [Serializable]
    public class UpdateDeliveryStatusesCommand
    {
        [DataMember(Name = "updates", EmitDefaultValue = false)]
        public List<CommunicationStatus> Updates { get; set; }
    }
}

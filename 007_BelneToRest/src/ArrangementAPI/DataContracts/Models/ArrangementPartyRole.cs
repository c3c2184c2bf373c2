/*
 * Describes one party's role on an arrangement: the party's number and name, and the role's kind,
 * id and status, together with the dates the role covers.
 */
using System.Runtime.Serialization;
using System;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "arrangement-party-role", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class ArrangementPartyRole
    {
        [DataMember(Name = "party-number", EmitDefaultValue = false)]
        public string PartyNumber { get; set; }

        [DataMember(Name = "party-name", EmitDefaultValue = false)]
        public string PartyName { get; set; }

        [DataMember(Name = "role-kind", EmitDefaultValue = false)]
        public string RoleKind { get; set; }

        [DataMember(Name = "role-id", EmitDefaultValue = false)]
        public string RoleId { get; set; }

        [DataMember(Name = "role-status", EmitDefaultValue = false)]
        public string RoleStatus { get; set; }

        /// <summary>
        /// Both dates are nullable, so a role with no end date leaves EndDate null, and the
        /// end-date element is then omitted rather than written with a default date.
        /// </summary>
        [DataMember(Name = "start-date", EmitDefaultValue = false)]
        public DateTime? StartDate { get; set; }

        [DataMember(Name = "end-date", EmitDefaultValue = false)]
        public DateTime? EndDate { get; set; }
    }
}

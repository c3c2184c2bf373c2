/*
 * Request body for renaming a standing order; its one member, the new nickname, is omitted when
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "change-standing-order-nickname-command", Namespace = "order")]
    public class ChangeStandingOrderNicknameCommand
    {
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }
    }
}

using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    /// <summary>
    /// Represents standing order type of alias
    /// </summary>
    [DataContract(Name = "set-standing-order-nickname-command", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://bankapi.example/exchange")]
    public class SetStandingOrderNicknameCommand
    {
        /// <summary>
        /// Standing order nickname
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }
    }
}

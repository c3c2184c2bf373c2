/*
 * Mirrors SendEmailOtpCommand, with a phone number in place of the email address. The action,
 * message, phone number and user id are all strings, and each is omitted when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "send-sms-otp-command", Namespace = "authorization")]
    public class SendSmsOtpCommand
    {
        [DataMember(Name = "action", EmitDefaultValue = false)]
        public string Action { get; set; }

        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "phone-number", EmitDefaultValue = false)]
        public string PhoneNumber { get; set; }

        [DataMember(Name = "user-id", EmitDefaultValue = false)]
        public string UserId { get; set; }
    }
}

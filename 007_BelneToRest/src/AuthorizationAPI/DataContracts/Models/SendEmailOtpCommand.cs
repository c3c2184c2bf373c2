/*
 * Carries what is needed to send an Otp by email: an action, a message text, the email address and
 * the user id. SendSmsOtpCommand has the same shape, with a phone number in place of the email.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "send-email-otp-command", Namespace = "authorization")]
    public class SendEmailOtpCommand
    {
        [DataMember(Name = "action", EmitDefaultValue = false)]
        public string Action { get; set; }

        [DataMember(Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember(Name = "user-id", EmitDefaultValue = false)]
        public string UserId { get; set; }
    }
}

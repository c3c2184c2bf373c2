/*
 * Pairs a verification id with the Otp to check, matching VerifyEmailOtpRequest. Both strings are
 * omitted when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "verify-sms-otp-request", Namespace = "authorization")]
    public class VerifySmsOtpRequest
    {
        [DataMember(Name = "verification-id", EmitDefaultValue = false)]
        public string VerificationId { get; set; }

        [DataMember(Name = "otp", EmitDefaultValue = false)]
        public string Otp { get; set; }
    }
}

/*
 * Pairs a verification id with the Otp to check against it, the same shape as VerifySmsOtpRequest.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "verify-email-otp-request", Namespace = "authorization")]
    public class VerifyEmailOtpRequest
    {
        [DataMember(Name = "verification-id", EmitDefaultValue = false)]
        public string VerificationId { get; set; }

        [DataMember(Name = "otp", EmitDefaultValue = false)]
        public string Otp { get; set; }
    }
}

/*
 * Pairs a user id with an Otp. The email and SMS verify requests use a verification id instead of
 * a user id.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AuthorizationAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "verify-oath-otp-request", Namespace = "authorization")]
    public class VerifyOathOtpRequest
    {
        [DataMember(Name = "user-id", EmitDefaultValue = false)]
        public string UserId { get; set; }

        [DataMember(Name = "otp", EmitDefaultValue = false)]
        public string Otp { get; set; }
    }
}

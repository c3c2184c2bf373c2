using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
    /// <summary>
    /// Wire shape of a registered user. Every member is left out of the serialized output when it
    /// holds its default, so a missing value arrives as null rather than as an empty string or
    /// false. The nullable dates and flags keep "not known" apart from a real value; a plain bool
    /// would drop false from the output.
    /// </summary>
    [Serializable]
    [DataContract(Name = "user", Namespace = "identity")]
    [XmlRoot(Namespace = "http://vendor.example/identity")]
    public class User
    {
        /// <summary>
        /// Unique user identification
        /// </summary>
        [DataMember(Name = "user-id", EmitDefaultValue = false)]
        public string UserId { get; set; }

        /// <summary>
        /// Username of registered user
        /// </summary>
        [DataMember(Name = "username", EmitDefaultValue = false)]
        public string Username { get; set; }

        /// <summary>
        /// Identification number
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Date and time when user last logged in
        /// </summary>
        [DataMember(Name = "last-login", EmitDefaultValue = false)]
        public Nullable<DateTime> LastLogin { get; set; }

        /// <summary>
        /// Date and time when user last validated answer
        /// </summary>
        [DataMember(Name = "last-answer-validated", EmitDefaultValue = false)]
        public Nullable<DateTime> LastAnswerValidated { get; set; }

        /// <summary>
        /// Date and time when password was last reset
        /// </summary>
        [DataMember(Name = "last-password-reset", EmitDefaultValue = false)]
        public Nullable<DateTime> LastPasswordReset { get; set; }

        /// <summary>
        /// Date and time when lock on user expires
        /// </summary>
        [DataMember(Name = "lock-expires", EmitDefaultValue = false)]
        public Nullable<DateTime> LockExpires { get; set; }

        /// <summary>
        /// First name of registered user
        /// </summary>
        [DataMember(Name = "first-name", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        /// <summary>
        /// Last name of registered user
        /// </summary>
        [DataMember(Name = "last-name", EmitDefaultValue = false)]
        public string LastName { get; set; }

        /// <summary>
        /// Email of registered user
        /// </summary>
        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Indicates whether user email is verified
        /// </summary>
        [DataMember(Name = "email-verified", EmitDefaultValue = false)]
        public Nullable<bool> EmailVerified { get; set; }

        /// <summary>
        /// Phone number of registered user
        /// </summary>
        [DataMember(Name = "phone-number", EmitDefaultValue = false)]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Indicates whether user phone is verified
        /// </summary>
        [DataMember(Name = "phone-number-verified", EmitDefaultValue = false)]
        public Nullable<bool> PhoneNumberVerified { get; set; }

        /// <summary>
        /// User hint picture URL address
        /// </summary>
        [DataMember(Name = "hint-picture-url", EmitDefaultValue = false)]
        public string HintPictureUrl { get; set; }

        /// <summary>
        /// User profile picture URL address
        /// </summary>
        [DataMember(Name = "profile-picture-url", EmitDefaultValue = false)]
        public string ProfilePictureUrl { get; set; }

        /// <summary>
        /// Collection of Login User
        /// </summary>
        [DataMember(Name = "linked-logins", EmitDefaultValue = false)]
        public List<LinkedLogin> LinkedLogins { get; set; }

        /// <summary>
        /// Indicates whether user has enabled multi-factor authentication
        /// </summary>
        [DataMember(Name = "multifactor-enabled", EmitDefaultValue = false)]
        public Nullable<bool> MultifactorEnabled { get; set; }

        /// <summary>
        /// Status of user's account
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }
    }
}

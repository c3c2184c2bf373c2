/*
 * Profile of the signed-in user with contact, address and picture fields; the date of birth is
 * kept as text, while LastLogin is a nullable DateTime.
 */
using System;

namespace BelneTo.DEM.Core.Models
{
    public class AuthenticatedUser
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Url { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Joins first and last name with one space, and a null part becomes empty, e.g. FirstName
        /// X with a null LastName gives X followed by a space.
        /// </summary>
        public string GetFullName()
        {
            return $"{FirstName} {LastName}";
        }
        public string PhoneNumber { get; set; }
        public byte[] Picture { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string Gender { get; set; }
        public string Country { get; set; }
        public string DateOfBirth { get; set; }

        public DateTime? LastLogin { get; set; }
    }
}

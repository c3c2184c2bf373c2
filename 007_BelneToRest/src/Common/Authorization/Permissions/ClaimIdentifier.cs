/*
 * Value object naming a claim by type and value, with equality and hashing built on both strings
 * so instances can act as dictionary or set keys.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Authorization.Permissions
{
	[Serializable]
	[DataContract(Name = "claim-identifier", Namespace = "authorization")]
	public class ClaimIdentifier : IEquatable<ClaimIdentifier>
	{
		#region Public Properties

		[DataMember(Name = "claim-value")]
		public string ClaimValue { get; set; }

		[DataMember(Name = "claim-type")]
		public string ClaimType { get; set; }

		#endregion


		#region Public Methods

		public bool Equals(ClaimIdentifier other)
		{
			if (Equals(other, null)) return false;

			if (ReferenceEquals(this, other)) return true;

			// Both strings are compared ordinally and case-sensitively, and two nulls count as
			// equal.
			return string.Equals(ClaimValue, other.ClaimValue) && string.Equals(ClaimType, other.ClaimType);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;

			if (ReferenceEquals(this, obj)) return true;

			if (obj.GetType() != GetType()) return false;

			return Equals((ClaimIdentifier)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// A null string contributes 0, so an instance with both strings null hashes to 0.
				// unchecked lets the multiply wrap instead of throwing.
				return ((ClaimValue != null ? ClaimValue.GetHashCode() : 0) * 397) ^ (ClaimType != null ? ClaimType.GetHashCode() : 0);
			}
		}

		#endregion
	}
}

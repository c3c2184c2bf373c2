/*
 * Declares no members, so it serializes to an empty contract and carries no URI values.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.IdentityAPI.DataContracts.UriParams
{
	[Serializable]
	[DataContract(Name = "policy-get-password-requirements-uri-params", Namespace ="identity")]
	public class PolicyGetPasswordRequirementsUriParams
	{
	}
}

/*
 * Empty data contract for classification list request parameters, so it serializes with no
 * members; the attribute silences StyleCop rule SA1402.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "classifications-get-list-uri-params", Namespace = "account-data")]
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:File may only contain a single class", Justification = "OK")]
    public class ClassificationsGetListUriParams
    {
    }
}

/*
 * Declares no members, so it serializes to an empty element or object, and any incoming fields are
 * ignored on reading.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams
{
    [DataContract(Name = "notification-preferences-get-uri-params", Namespace = "correspondence")]
    [Serializable]
    public class NotificationPreferencesGetUriParams 
    {
    }
}

using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using BelneTo.Rest.ReferenceAPI.DataContracts.Models;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Channel get list uri request params
    /// </summary>
    [DataContract(Name = "channels-get-list-uri-params", Namespace = "reference")]
    [Serializable]
    public class ChannelsGetListUriParams
    {
    }
}

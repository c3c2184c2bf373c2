using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

using BelneTo.Rest.ReferenceAPI.DataContracts.Models;

namespace BelneTo.Rest.ReferenceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Countries get list uri request params
    /// </summary>
    [DataContract(Name = "countries-get-list-uri-params", Namespace = "reference")]
    [Serializable]
    public class CountriesGetListUriParams
    {
    }
}

/*
 * Memberless data contract for listing drafts; it declares no filter or paging values.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace BelneTo.Rest.OfferAPI.DataContracts.UriParams
{
    [DataContract(Name = "drafts-get-list-uri-params", Namespace="offer")]
    [Serializable]
    public class DraftsGetListUriParams  
    {
    }
}

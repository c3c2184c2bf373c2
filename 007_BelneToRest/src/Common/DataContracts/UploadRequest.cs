/*
 * Upload request type; adds no members to EmptyRequest.
 */
using System;
using System.Net.Http;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    public class UploadRequest : EmptyRequest
    {
    }
}

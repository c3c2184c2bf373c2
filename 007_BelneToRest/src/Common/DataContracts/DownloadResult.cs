/*
 * Result of a download: an HTTP status code plus the raw response bytes.
 */
using System;
using System.Net;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    public class DownloadResult
    {
        public HttpStatusCode StatusCode { get; set; }

        public byte[] Content { get; set; }
    }
}

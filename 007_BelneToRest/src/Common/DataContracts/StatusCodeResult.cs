/*
 * Result pairing an HTTP status code with text content.
 */
using System;
using System.Net;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    public class StatusCodeResult
    {
        public HttpStatusCode StatusCode { get; set; }

        public string Content { get; set; }
    }
}

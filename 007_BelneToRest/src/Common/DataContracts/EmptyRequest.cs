/*
 * Request type carrying no members; UploadRequest derives from it.
 */
using System;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    public class EmptyRequest
    {
    }
}

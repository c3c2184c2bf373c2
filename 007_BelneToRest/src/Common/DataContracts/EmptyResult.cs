/*
 * Result type with no members and no data contract attributes.
 */
using System;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    public class EmptyResult
    {
    }
}

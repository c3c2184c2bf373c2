/*
 * Exception whose message is the given code, with a second reason string held in a read-only
 * property.
 */
using System;

namespace BelneTo.Rest.DialogAPI
{
    public class BusinessException : Exception
    {
        public BusinessException(string code, string mcApiReason) : base(code) {
            this.MCApiReason = mcApiReason;
        }

        public string MCApiReason { get; private set; }
    }
}

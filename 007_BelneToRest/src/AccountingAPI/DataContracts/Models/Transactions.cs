/*
 * A list of accounting Transaction objects. Its single constructor copies every item from the
 * given sequence and throws ArgumentNullException when the sequence itself is null.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "transactions")]
    public class Transactions : List<Transaction> {
        public Transactions(IEnumerable<Transaction> items) : base (items) {
            // Empty
        }
    }
}

/*
 * A list of accounting Account objects. Its only constructor copies the given sequence into the
 * list, and passing null throws ArgumentNullException.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "accounts")]
    public class Accounts : List<Account> {
        public Accounts(IEnumerable<Account> items) : base (items) {
            // Empty
        }
    }
}

/*
 * A list of accounting Balance objects built only from an existing sequence, whose items the List
 * constructor copies in. A null sequence throws.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "balances")]
    public class Balances : List<Balance> {
        public Balances(IEnumerable<Balance> items) : base (items) {
            // Empty
        }
    }
}

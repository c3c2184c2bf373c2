/*
 * A list of Statement objects whose only constructor copies an existing sequence. To get an empty
 * list, pass an empty sequence.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Models {
    [Serializable]
    [DataContract(Namespace = "accounting", Name = "statements")]
    public class Statements : List<Statement> {
        public Statements(IEnumerable<Statement> items) : base (items) {
            // Empty
        }
    }
}

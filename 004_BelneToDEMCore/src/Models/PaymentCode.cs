/*
 * A payment code with description, document list and foreign flag, whose equality and hash depend
 * on Code alone.
 */
using System;
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Models
{
    public class PaymentCode : IEquatable<PaymentCode>
    {
        /// <summary>
        /// Empty strings rather than nulls, so ToString gives a bare separator and equality
        /// compares empty codes.
        /// </summary>
        public PaymentCode()
        {
            Code = "";
            Description = "";
            DocumentList = new List<string>();
        }
        public PaymentCode(string code, string description)
        {
            Code = code;
            Description = description;
            DocumentList = new List<string>();
        }

        public string Code { get; set; }
        public string Description { get; set; }
        public List<string> DocumentList { get; set; }

        /// <summary>
        /// E.g. code A1 with description Rent gives A1 - Rent.
        /// </summary>
        public override string ToString()
        {
            return Code + " - " + Description;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PaymentCode);
        }

        public bool Equals(PaymentCode other)
        {
            // Ordinal, case-sensitive comparison. A null other gives false; two missing codes are equal.
            return other != null && string.Equals(other.Code, Code);
        }
        public bool IsForeignCode { get; set; }

        /// <summary>
        /// Matches Equals by hashing Code alone, and a null Code hashes to 0; e.g. two A1 codes
        /// with different descriptions collapse to one HashSet entry.
        /// </summary>
        public override int GetHashCode()
        {
            return Code?.GetHashCode() ?? 0;
        }
    }
}

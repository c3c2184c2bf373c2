/*
 * Wraps a decimal with implicit conversions both ways, so it can stand wherever a decimal is used.
 */
namespace BelneTo.Rest.Common.DataContracts
{
    public class DecimalValue
    {
        public decimal val;

        public DecimalValue(decimal d)
        {
            this.val = d;
        }

        /// <summary>
        /// A null DecimalValue throws NullReferenceException here.
        /// </summary>
        public static implicit operator decimal (DecimalValue d) => d.val;

        public static implicit operator DecimalValue(decimal d) => new DecimalValue(d);

        public override string ToString() => this.val.ToString();
    }
}

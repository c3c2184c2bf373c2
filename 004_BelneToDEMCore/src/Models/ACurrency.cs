/*
 * Holds an amount and a currency code as an observable model, built by implicit conversion from
 * the Currency contracts of six REST namespaces. Each conversion maps null to null and copies only
 * Amount and Code. Display text comes from extension formatters applied to Amount, with Code
 * passed along for the currency form, and Image derives a file name from Code. Subtraction builds
 * a new instance and leaves both operands unchanged.
 */
using System;
using BelneTo.Rest.OrderAPI.DataContracts.Models;

namespace BelneTo.DEM.Core.Models
{
    public class ACurrency : ObservableObject
    {
        protected decimal _amount;
        protected string _code;
        protected string _dispalyText;
        protected bool _empty = false;

        public decimal Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                SetProperty(ref _amount, value);
            }
        }

        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                SetProperty(ref _code, value);
            }
        }

        /// <summary>
        /// Computed on each read from Amount and Code through ToString, so it has no backing field
        /// of its own.
        /// </summary>
        public string ValueText => ToString();

        public string DispalyText
        {
            get
            {
                return _dispalyText;
            }
            set
            {
                SetProperty(ref _dispalyText, value);
            }
        }

        /// <summary>
        /// Code "EUR" gives "EUR.png"; a null Code gives ".png", because string concatenation
        /// treats null as empty.
        /// </summary>
        public string Image => Code + ".png";


        public bool Empty
        {
            get
            {
                return _empty;
            }
            set
            {
                SetProperty(ref _empty, value);
            }
        }

        /// <summary>
        /// DispalyText and Empty are not copied, so they keep their defaults of null and false.
        /// </summary>
        public static implicit operator ACurrency(BelneTo.Rest.BillPresentmentAPI.DataContracts.Models.Currency currency)
        {
            return currency == null ? null : new ACurrency { Amount = currency.Amount, Code = currency.Code };
        }

        public static implicit operator ACurrency(BelneTo.Rest.OrderAPI.DataContracts.Models.Currency currency)
        {
            return currency == null ? null : new ACurrency { Amount = currency.Amount, Code = currency.Code };
        }

        public static implicit operator ACurrency(BelneTo.Rest.OfferAPI.DataContracts.Models.Currency currency)
        {
            return currency == null ? null : new ACurrency { Amount = currency.Amount, Code = currency.Code };
        }

        public static implicit operator ACurrency(BelneTo.Rest.ExchangeAPI.DataContracts.Models.Currency currency)
        {
            return currency == null ? null : new ACurrency { Amount = currency.Amount, Code = currency.Code };
        }

        public static implicit operator ACurrency(BelneTo.Rest.AccountDataAPI.DataContracts.Models.Currency currency)
        {
            return currency == null ? null : new ACurrency { Amount = currency.Amount, Code = currency.Code };
        }

        public static implicit operator ACurrency(BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency currency)
        {
            // Amount is nullable in this contract, so a missing amount becomes 0.
            return currency == null ? null : new ACurrency { Amount = currency.Amount ?? 0, Code = currency.Code };
        }
        public override string ToString()
        {
            return Amount.FormatCurrencyAmount(Code);
        }

        public string FormatAmount()
        {
            return Amount.FormatAmount();
        }

        /// <summary>
        /// Both operands must be non-null. The result takes Code and Empty from x and only the
        /// Amount from y, so 10 minus 3 gives 7 in x's code.
        /// </summary>
        public static ACurrency operator -(ACurrency x, ACurrency y) => new ACurrency
        {
            Amount = x.Amount - y.Amount,
            Code = x.Code,
            Empty = x.Empty
        };
    }
}

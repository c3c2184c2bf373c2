/*
 * Observable model for the product calculator's inputs: amount, currency code, repayment day and
 * repayment period. Every setter goes through SetProperty so bound views can update. AmountString
 * formats the amount with the current currency code.
 */
using System;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Foundation.Usecases.ProductCalculator
{
    public class Calculator : ObservableObject
    {
        public Calculator()
        {
            // Defaults are 10,000 EUR, repayment on day "1" and a period of 12.
            AmountValue = 10_000;
            AmountCode = "EUR";
            RepaymentDay = "1";
            RepaymentPeriod = 12;
        }

        private decimal amountValue;
        public decimal AmountValue {
            get {return amountValue;}
            set {
                SetProperty(ref amountValue, value);
            }
        }

        private string amountCode;
        public string AmountCode {
            get {return amountCode;}
            set {
                SetProperty(ref amountCode, value);
            }
        }

        /// <summary>
        /// Held as text. The calculator page sets it to "1" or "15" from its segmented control.
        /// </summary>
        private string repaymentDay;
        public string RepaymentDay {
            get {return repaymentDay;}
            set {
                SetProperty(ref repaymentDay, value);
            }
        }

        private double repaymentPeriod;
        public double RepaymentPeriod {
            get {return repaymentPeriod;}
            set {
                SetProperty(ref repaymentPeriod, value);
            }
        }

        /// <summary>
        /// Computed on each read from AmountValue and AmountCode, with no stored value of its own.
        /// </summary>
        public string AmountString => AmountValue.FormatCurrencyAmount(AmountCode);
    }
}

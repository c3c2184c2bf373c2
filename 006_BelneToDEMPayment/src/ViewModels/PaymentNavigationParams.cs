/*
 * Carries a typed payment transfer object through navigation. The parameterless constructor
 * creates a new T through Activator, so T needs a public parameterless constructor. The other
 * constructor hands the given object on.
 */
using System;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.ViewModels
{
    public class PaymentNavigationParams<T> : BelneTo.DEM.Core.Models.PaymentNavigationParams where T : PaymentTransferObject
    {
        public T PaymentData { get; set; }
        public PaymentNavigationParams() : base()
        {
            PaymentData = Activator.CreateInstance<T>();
        }
        public PaymentNavigationParams(T paymentData) : base()
        {
            PaymentData = Activator.CreateInstance<T>();
            PaymentNavigationParamsWithTransferObject(paymentData);
        }
        /// <summary>
        /// Sets the data and clears the template and beneficiary flags, marking a plain payment.
        /// </summary>
        public void PaymentNavigationParamsWithTransferObject(T paymentData)
        {
            PaymentData = paymentData;
            IsTemplate=false;
            PayFromTemplate = false;
            PayFromBeneficiary = false;
        }
    }
}

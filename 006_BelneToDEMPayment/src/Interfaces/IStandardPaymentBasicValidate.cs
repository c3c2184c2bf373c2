using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Field rules of a standard payment.
    /// </summary>
    public interface IStandardPaymentBasicValidate : IAbstractValidator
    {
    }
}

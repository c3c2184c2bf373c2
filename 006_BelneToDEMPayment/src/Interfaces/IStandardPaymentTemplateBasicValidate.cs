using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Field rules of a payment template (a draft).
    /// </summary>
    public interface IStandardPaymentTemplateBasicValidate : IAbstractValidator
    {
    }
}

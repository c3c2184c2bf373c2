using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Field rules of a balance transfer.
    /// </summary>
    public interface IBalanceTransferBasicValidate : IAbstractValidator
    {
    }
}

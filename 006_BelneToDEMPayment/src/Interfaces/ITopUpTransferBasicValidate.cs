using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Field rules of a mobile top-up.
    /// </summary>
    public interface ITopUpTransferBasicValidate : IAbstractValidator
    {
    }
}

using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Field rules of a cross-border transfer.
    /// </summary>
    public interface ICrossBorderTransferBasicValidate : IAbstractValidator
    {
    }
}

using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Field rules of a person-to-person transfer.
    /// </summary>
    public interface IP2PTransferBasicValidate : IAbstractValidator
    {
    }
}

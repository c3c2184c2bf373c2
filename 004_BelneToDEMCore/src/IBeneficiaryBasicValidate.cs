using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Validates a beneficiary before it is saved.
    /// </summary>
    public interface IBeneficiaryBasicValidate : IAbstractValidator, IApplicationService
    {
    }
}

using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Field rules of a standing order.
    /// </summary>
    public interface IStandingOrderValidate : IAbstractValidator
    {
    }
}

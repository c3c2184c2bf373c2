namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsValidIBANValidator interface.
    /// </summary>
    public interface IIsValidIBANValidator : IPropertyValidator, IApplicationService
    {
    }
}

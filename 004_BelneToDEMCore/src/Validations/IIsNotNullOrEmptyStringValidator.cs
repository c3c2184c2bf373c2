namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsNotNullOrEmptyStringValidator interface.
    /// </summary>
    public interface IIsNotNullOrEmptyStringValidator : IPropertyValidator, IApplicationService
    {
    }
}

namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsNotNullValidator interface.
    /// </summary>
    public interface IIsNotNullValidator : IPropertyValidator, IApplicationService
    {
    }
}

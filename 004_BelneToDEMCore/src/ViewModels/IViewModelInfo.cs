namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    /// A registered view model, known by its type.
    /// </summary>
    public interface IViewModelInfo : ITypeInfo
    {
    }
}

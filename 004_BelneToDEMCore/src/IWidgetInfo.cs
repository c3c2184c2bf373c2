/*
 * Extends a type description with an Order value and an enabled flag.
 */
namespace BelneTo.DEM.Core
{
    public interface IWidgetInfo : ITypeInfo
    {
        int Order { get; set; }

        bool IsEnabled { get; set; }
    }
}

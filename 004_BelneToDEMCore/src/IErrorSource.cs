/*
 * Exposes the text of the latest error an implementer recorded.
 */
namespace BelneTo.DEM.Core
{
    public interface IErrorSource
    {
        string LastErrorMessage { get; }
    }
}

/*
 * Declares the app's named colour values, each a string, so callers convert them to a colour type
 * themselves.
 */
namespace BelneTo.DEM.Core
{
    public interface IConstants : IApplicationService
    {
        string ColorDark { get;  }
        string ColorMiddle { get; }
        string ColorLight { get; }
        string ColorLightGray { get; }
        string ColorDarkGray { get; }
        string ColorSuccess { get; }
        string ColorFaild { get; }
        string ColorWhite { get; }
        string ColorBlack { get; }

    }
}

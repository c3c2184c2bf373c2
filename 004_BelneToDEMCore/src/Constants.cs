/*
 * Holds nine color name strings with default values. The protected setters let subclasses such as
 * MyConst replace any of them in their constructors, while outside code can only read them.
 */
namespace BelneTo.DEM.Core
{
    public class Constants : IConstants, IApplicationService
    {
        public string ColorDark { get; protected set; } = "EdgeBlue";
        public string ColorMiddle { get; protected set; } = "EdgePurple";
        public string ColorLight { get; protected set; } = "LightBlue";
        public string ColorLightGray { get; protected set; } = "LightGrey";
        public string ColorDarkGray { get; protected set; } = "DarkGray";
        public string ColorSuccess { get; protected set; } = "SuccessGreen";
        public string ColorFaild { get; protected set; } = "FaildRed";
        public string ColorWhite { get; protected set; } = "WhiteColor";
        public string ColorBlack { get; protected set; } = "BlackColor";
    }
}

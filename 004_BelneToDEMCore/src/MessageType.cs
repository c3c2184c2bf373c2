/*
 * Lists message kinds: Default, Error, Warning and Info; Default is zero.
 */
namespace BelneTo.DEM.Core
{
    public enum MessageType
    {
        Default,
        Error,
        Warning,
        Info
    }
}

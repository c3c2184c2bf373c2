// Stand-in for Splat's IBitmap, which the served Splat no longer holds: the icon type of ActionSheetOption.
namespace Splat
{
    /// <summary>
    /// A platform bitmap; nothing implements it on this machine.
    /// </summary>
    public interface IBitmap
    {
    }
}

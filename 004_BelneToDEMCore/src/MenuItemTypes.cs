/*
 * Lists menu item kinds: tabs, groups, and large, medium or small items; Unknown is zero.
 */
namespace BelneTo.DEM.Core
{
    public enum MenuItemTypes
    {
        Unknown,
        Tab,
        Group,
        LargeItem,
        MediumItem,
        SmallItem
    }
}

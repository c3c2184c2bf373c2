/*
 * Applies a profile to a control whose type is passed generically to Applay.
 */
namespace BelneTo.DEM.Core
{
    public interface IListViewProfile
    {
        void Applay<TControl>(TControl ctrl);
    }
}

/*
 * Per-item callbacks for the first item, an item by position, and the last item.
 */
namespace BelneTo.DEM.Core
{
    public interface IPaggingList
    {
        void OnFirstItem();
        void OnItem(int position);
        void OnLastItem();
    }
}

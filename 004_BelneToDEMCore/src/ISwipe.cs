/*
 * CanSwipe gates swiping, and OnSwipe handles a swipe with an untyped parameter.
 */
namespace BelneTo.DEM.Core
{
    using System.Threading.Tasks;

    public interface ISwipe
    {
        bool CanSwipe { get; }
        Task<bool> OnSwipe(object parametar);
    }
}

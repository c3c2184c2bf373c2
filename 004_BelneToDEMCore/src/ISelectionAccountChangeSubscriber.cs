/*
 * Receives account selection changes with sender and args, and returns a bool asynchronously.
 */
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
	public interface ISelectionAccountChangeSubscriber
    {
        Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args);
    }
}

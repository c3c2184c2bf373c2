/*
 * Page view-model base whose view unhooking also calls Clear with this view-model on a navigation
 * service that implements INavigationServiceExtension.
 */
namespace BelneTo.DEM.Core.ViewModels
{
    public abstract class MultiPageViewModel : PageViewModel
    {
        public MultiPageViewModel()
        {
        }

        protected override void UnhookView()
        {
            base.UnhookView();

            if (this.NavigationService is INavigationServiceExtension navigationServiceExtension)
            {
                navigationServiceExtension.Clear(this);
            }
        }
    }
}

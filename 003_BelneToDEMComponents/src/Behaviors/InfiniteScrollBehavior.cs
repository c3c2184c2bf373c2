using System.Linq;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Behaviors
{
    /// <summary>
    /// When the last item of the list appears, asks the list's binding context (an
    /// IInfiniteScrollLoader) for the next page, unless a load is running or nothing more is left.
    /// </summary>
    public class InfiniteScrollBehavior : Behavior<ListView>
    {
        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.ItemAppearing += this.OnItemAppearing;
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            bindable.ItemAppearing -= this.OnItemAppearing;
            base.OnDetachingFrom(bindable);
        }

        private async void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (sender is ListView listView && listView.BindingContext is IInfiniteScrollLoader loader
                && !loader.IsLoadingMore && loader.CanLoadMore
                && e.Item != null && e.Item == listView.ItemsSource?.Cast<object>().LastOrDefault())
            {
                await loader.LoadMoreAsync();
            }
        }
    }
}

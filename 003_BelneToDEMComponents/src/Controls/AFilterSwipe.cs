/*
 * Carousel that reports its current page to a bound ISwipe view model. When the binding context
 * becomes an ISwipe, the control stores it and listens to its own PropertyChanged. Each Position
 * change, while CanSwipe is true, is handed to a delayed-execution helper that later calls
 * OnSwipe.
 */
using System.ComponentModel;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    public class AFilterSwipe : ACarouselViewControl
    {
        #region - Protected Members -
        protected readonly DelayTaskExecutionHelper delayTaskExecutionHelper;
        protected ISwipe viewModel;
        #endregion

        #region - Constructors -
        public AFilterSwipe() : base()
        {
            // The helper is built from the application's config and logger, so
            // DEMApplication.Current must be set up before the control is constructed.
            delayTaskExecutionHelper = new DelayTaskExecutionHelper(DEMApplication.Current.Config, DEMApplication.Current.Logger);
        }
        #endregion

        #region - Base Members -
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (this.BindingContext is ISwipe swipe)
            {
                this.viewModel = swipe;
                // Removing the handler before adding it keeps a single subscription when the
                // binding context is set repeatedly.
                this.PropertyChanged -= CarouselProjectionView_PropertyChanged;
                this.PropertyChanged += CarouselProjectionView_PropertyChanged;
            }
            else
            {
                // The stored viewModel is not cleared here, but with the handler detached it no
                // longer receives swipe calls.
                this.PropertyChanged -= CarouselProjectionView_PropertyChanged;
            }
        }
        #endregion

        #region - Protected Members -
        protected virtual void CarouselProjectionView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.viewModel != null && this.viewModel.CanSwipe && e.PropertyName == nameof(this.Position))
            {
                // The lambda reads Position when it runs, not when it is queued.
                this.delayTaskExecutionHelper?.DelayTaskExecution(() => this.viewModel.OnSwipe(this.Position), null);
            }
        }
        #endregion

    }
}

// Stand-in for the CardsView package (PanCardView, not served here): a CardsView that can move on by itself.
using System;
using Xamarin.Forms;

namespace PanCardView
{
    public class CarouselView : CardsView
    {
        public static readonly BindableProperty SlideShowDurationProperty =
            BindableProperty.Create(nameof(SlideShowDuration), typeof(int), typeof(CarouselView), 0, propertyChanged: (b, o, n) => ((CarouselView)b).StartSlideShow());

        private int slideShow;
        private bool wasShown;

        public int SlideShowDuration { get => (int)this.GetValue(SlideShowDurationProperty); set => this.SetValue(SlideShowDurationProperty, value); }

        private void StartSlideShow()
        {
            var run = ++this.slideShow;
            if (this.SlideShowDuration > 0)
            {
                Device.StartTimer(TimeSpan.FromMilliseconds(this.SlideShowDuration), () => run == this.slideShow && this.ShowNext());
            }
        }

        /// <summary>
        /// One slide-show step: the next item, wrapping only when IsCyclical. The show stops at the last item
        /// of a non-cyclical list, and once the view has left the application (its page was closed).
        /// </summary>
        private bool ShowNext()
        {
            Element root = this;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            if (!(root is Application))
            {
                return !this.wasShown;
            }
            this.wasShown = true;

            var next = this.SelectedIndex + 1;
            if (next >= this.Count)
            {
                if (!this.IsCyclical)
                {
                    return this.Count < 2;
                }
                next = 0;
            }
            this.IsAutoInteractionRunning = true;
            this.SelectedIndex = next;
            this.IsAutoInteractionRunning = false;
            return true;
        }
    }
}

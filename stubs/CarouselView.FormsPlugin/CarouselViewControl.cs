// Stand-in for the CarouselView.FormsPlugin package (not served here): shows the item at Position, built from
// ItemTemplate, between two arrow buttons that move Position; a line of dots marks the position.
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = Create(nameof(ItemsSource), typeof(IEnumerable), null, OnItemsSourceChanged);
        public static readonly BindableProperty ItemTemplateProperty = Create(nameof(ItemTemplate), typeof(DataTemplate), null);
        public static readonly BindableProperty PositionProperty = Create(nameof(Position), typeof(int), 0, mode: BindingMode.TwoWay);
        public static readonly BindableProperty OrientationProperty = Create(nameof(Orientation), typeof(StackOrientation), StackOrientation.Horizontal);
        public static readonly BindableProperty ShowArrowsProperty = Create(nameof(ShowArrows), typeof(bool), false);
        public static readonly BindableProperty ShowIndicatorsProperty = Create(nameof(ShowIndicators), typeof(bool), false);
        public static readonly BindableProperty IsSwipeEnabledProperty = Create(nameof(IsSwipeEnabled), typeof(bool), true);
        /// <summary>
        /// InterPageSpacing is stored but never read in this stub, so pages get no space between
        /// them, unlike the package, which puts that spacing between its pages.
        /// </summary>
        public static readonly BindableProperty InterPageSpacingProperty = Create(nameof(InterPageSpacing), typeof(int), 0);
        public static readonly BindableProperty ArrowsBackgroundColorProperty = Create(nameof(ArrowsBackgroundColor), typeof(Color), Color.Black);
        public static readonly BindableProperty ArrowsTintColorProperty = Create(nameof(ArrowsTintColor), typeof(Color), Color.White);

        private readonly Button previous = new Button { Text = "<" };
        private readonly Button next = new Button { Text = ">" };
        private readonly ContentView page = new ContentView { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
        private readonly StackLayout row = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };
        private readonly Label indicators = new Label { HorizontalOptions = LayoutOptions.Center };
        private object shownItem;
        private DataTemplate shownTemplate;

        public CarouselViewControl()
        {
            this.previous.Clicked += (s, e) => this.Move(-1);
            this.next.Clicked += (s, e) => this.Move(1);
            this.row.Children.Add(this.previous);
            this.row.Children.Add(this.page);
            this.row.Children.Add(this.next);
            this.Content = new StackLayout { Spacing = 0, Children = { this.row, this.indicators } };
            this.Refresh();
        }

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)this.GetValue(ItemTemplateProperty); set => this.SetValue(ItemTemplateProperty, value); }
        public int Position { get => (int)this.GetValue(PositionProperty); set => this.SetValue(PositionProperty, value); }
        public StackOrientation Orientation { get => (StackOrientation)this.GetValue(OrientationProperty); set => this.SetValue(OrientationProperty, value); }
        public bool ShowArrows { get => (bool)this.GetValue(ShowArrowsProperty); set => this.SetValue(ShowArrowsProperty, value); }
        public bool ShowIndicators { get => (bool)this.GetValue(ShowIndicatorsProperty); set => this.SetValue(ShowIndicatorsProperty, value); }
        public bool IsSwipeEnabled { get => (bool)this.GetValue(IsSwipeEnabledProperty); set => this.SetValue(IsSwipeEnabledProperty, value); }
        public int InterPageSpacing { get => (int)this.GetValue(InterPageSpacingProperty); set => this.SetValue(InterPageSpacingProperty, value); }
        public Color ArrowsBackgroundColor { get => (Color)this.GetValue(ArrowsBackgroundColorProperty); set => this.SetValue(ArrowsBackgroundColorProperty, value); }
        public Color ArrowsTintColor { get => (Color)this.GetValue(ArrowsTintColorProperty); set => this.SetValue(ArrowsTintColorProperty, value); }

        private int Count => this.ItemsSource?.Cast<object>().Count() ?? 0;

        private static BindableProperty Create(string name, System.Type type, object defaultValue, BindableProperty.BindingPropertyChangedDelegate changed = null, BindingMode mode = BindingMode.OneWay)
        {
            return BindableProperty.Create(name, type, typeof(CarouselViewControl), defaultValue, mode,
                propertyChanged: changed ?? ((b, o, n) => ((CarouselViewControl)b).Refresh()));
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var carousel = (CarouselViewControl)bindable;
            if (oldValue is INotifyCollectionChanged oldItems)
            {
                oldItems.CollectionChanged -= carousel.OnCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += carousel.OnCollectionChanged;
            }
            carousel.OnCollectionChanged(null, null);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A position outside the new list goes back to the first item.
            if (this.Position < 0 || this.Position >= System.Math.Max(this.Count, 1))
            {
                this.Position = 0;
            }
            this.Refresh();
        }

        /// <summary>
        /// This stub changes pages only through the arrow buttons, even when IsSwipeEnabled is
        /// true, unlike the package, which also moves between pages when the user swipes.
        /// </summary>
        private void Move(int step)
        {
            if (this.IsSwipeEnabled && this.Position + step >= 0 && this.Position + step < this.Count)
            {
                this.Position += step;
            }
        }

        private void Refresh()
        {
            var count = this.Count;
            var item = this.ItemsSource?.Cast<object>().ElementAtOrDefault(this.Position);
            var template = this.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : this.ItemTemplate;
            if (item != this.shownItem || template != this.shownTemplate)
            {
                // The page is the template's view for the item, or the item itself when it is a view.
                this.shownItem = item;
                this.shownTemplate = template;
                var view = item == null ? null : template == null ? item as View : template.CreateContent() as View;
                if (view != null && template != null)
                {
                    view.BindingContext = item;
                }
                this.page.Content = view;
            }

            this.row.Orientation = this.Orientation;
            foreach (var arrow in new[] { this.previous, this.next })
            {
                arrow.IsEnabled = this.IsSwipeEnabled;
                arrow.BackgroundColor = this.ArrowsBackgroundColor;
                arrow.TextColor = this.ArrowsTintColor;
            }
            this.previous.IsVisible = this.ShowArrows && this.Position > 0;
            this.next.IsVisible = this.ShowArrows && this.Position < count - 1;
            this.indicators.IsVisible = this.ShowIndicators;
            this.indicators.Text = string.Join(" ", Enumerable.Range(0, count).Select(i => i == this.Position ? "●" : "○"));
        }
    }
}

// Stand-in for the CardsView package (PanCardView, not served here): shared base of CarouselView and CoverFlowView.
// It shows the selected item's view (built from ItemTemplate, or the item itself when it is a view) under
// its other children, such as an IndicatorsControl, which it binds to its items and selection, between two
// arrow buttons that move to the previous and next item (a swipe on the phone).
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using PanCardView.Controls;
using Xamarin.Forms;

namespace PanCardView
{
    public class CardsView : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CardsView), null, propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView), null, propertyChanged: (b, o, n) => ((CardsView)b).Refresh());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CardsView)b).Refresh());

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CardsView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public static readonly BindableProperty IsCyclicalProperty =
            BindableProperty.Create(nameof(IsCyclical), typeof(bool), typeof(CardsView), false);

        public static readonly BindableProperty IsAutoInteractionRunningProperty =
            BindableProperty.Create(nameof(IsAutoInteractionRunning), typeof(bool), typeof(CardsView), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsUserInteractionRunningProperty =
            BindableProperty.Create(nameof(IsUserInteractionRunning), typeof(bool), typeof(CardsView), false, BindingMode.TwoWay);

        private readonly ContentView card = new ContentView { HorizontalOptions = LayoutOptions.FillAndExpand };
        private readonly Button previous = new Button { Text = "<" };
        private readonly Button next = new Button { Text = ">" };
        private object shownItem;
        private DataTemplate shownTemplate;

        public CardsView()
        {
            this.previous.Clicked += (s, e) => this.Move(-1);
            this.next.Clicked += (s, e) => this.Move(1);
            this.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { this.previous, this.card, this.next } });
        }

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)this.GetValue(ItemTemplateProperty); set => this.SetValue(ItemTemplateProperty, value); }
        public int SelectedIndex { get => (int)this.GetValue(SelectedIndexProperty); set => this.SetValue(SelectedIndexProperty, value); }
        public object SelectedItem { get => this.GetValue(SelectedItemProperty); set => this.SetValue(SelectedItemProperty, value); }
        public bool IsCyclical { get => (bool)this.GetValue(IsCyclicalProperty); set => this.SetValue(IsCyclicalProperty, value); }
        public bool IsAutoInteractionRunning { get => (bool)this.GetValue(IsAutoInteractionRunningProperty); set => this.SetValue(IsAutoInteractionRunningProperty, value); }
        public bool IsUserInteractionRunning { get => (bool)this.GetValue(IsUserInteractionRunningProperty); set => this.SetValue(IsUserInteractionRunningProperty, value); }

        protected int Count => this.ItemsSource?.Cast<object>().Count() ?? 0;

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            if (child is IndicatorsControl indicators)
            {
                indicators.SetBinding(IndicatorsControl.ItemsSourceProperty, new Binding(nameof(this.ItemsSource), source: this));
                indicators.SetBinding(IndicatorsControl.SelectedIndexProperty, new Binding(nameof(this.SelectedIndex), source: this));
            }
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (CardsView)bindable;
            if (oldValue is INotifyCollectionChanged oldItems)
            {
                oldItems.CollectionChanged -= view.OnCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += view.OnCollectionChanged;
            }
            view.OnCollectionChanged(null, null);
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Set from outside (not by Refresh, which keeps it equal to the shown item): select that item.
            var view = (CardsView)bindable;
            var index = view.ItemsSource?.Cast<object>().ToList().IndexOf(newValue) ?? -1;
            if (newValue != view.shownItem && index >= 0)
            {
                view.SelectedIndex = index;
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // An index outside the new list goes back to the first item.
            if (this.SelectedIndex < 0 || this.SelectedIndex >= System.Math.Max(this.Count, 1))
            {
                this.SelectedIndex = 0;
            }
            this.Refresh();
        }

        /// <summary>
        /// The user's swipe: one item on, wrapping round only when IsCyclical.
        /// </summary>
        private void Move(int step)
        {
            int index = this.SelectedIndex + step;
            if (this.IsCyclical && this.Count > 0)
            {
                index = (index + this.Count) % this.Count;
            }
            if (index >= 0 && index < this.Count)
            {
                // The flag is raised and lowered around the index change alone, so a binding sees
                // it true only while the selection changes. In PanCardView it stays true for the
                // whole of the user's pan gesture.
                this.IsUserInteractionRunning = true;
                this.SelectedIndex = index;
                this.IsUserInteractionRunning = false;
            }
        }

        private void Refresh()
        {
            var item = this.ItemsSource?.Cast<object>().ElementAtOrDefault(this.SelectedIndex);
            var template = this.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : this.ItemTemplate;
            if (item != this.shownItem || template != this.shownTemplate)
            {
                this.shownItem = item;
                this.shownTemplate = template;
                var view = item == null ? null : template == null ? item as View : template.CreateContent() as View;
                if (view != null && template != null)
                {
                    view.BindingContext = item;
                }
                this.card.Content = view;
            }
            this.SelectedItem = item;
            this.previous.IsVisible = this.Count > 1 && (this.IsCyclical || this.SelectedIndex > 0);
            this.next.IsVisible = this.Count > 1 && (this.IsCyclical || this.SelectedIndex < this.Count - 1);
        }
    }
}

// Stand-in for the ExpandableView package (not served here): a primary view, and under it, while IsExpanded,
// the secondary view made from SecondaryViewTemplate; a tap on the primary view toggles IsExpanded.
using Xamarin.Forms;

namespace Expandable
{
    public class ExpandableView : StackLayout
    {
        public static readonly BindableProperty PrimaryViewProperty =
            BindableProperty.Create(nameof(PrimaryView), typeof(View), typeof(ExpandableView), null, propertyChanged: OnPrimaryViewChanged);

        public static readonly BindableProperty SecondaryViewTemplateProperty =
            BindableProperty.Create(nameof(SecondaryViewTemplate), typeof(DataTemplate), typeof(ExpandableView), null, propertyChanged: OnSecondaryViewTemplateChanged);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(ExpandableView), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((ExpandableView)b).Refresh());

        public static readonly BindableProperty IsTouchToExpandEnabledProperty =
            BindableProperty.Create(nameof(IsTouchToExpandEnabled), typeof(bool), typeof(ExpandableView), true);

        public static readonly BindableProperty SecondaryViewHeightRequestProperty =
            BindableProperty.Create(nameof(SecondaryViewHeightRequest), typeof(double), typeof(ExpandableView), -1d, propertyChanged: (b, o, n) => ((ExpandableView)b).Refresh());

        private readonly TapGestureRecognizer tap = new TapGestureRecognizer();
        private View secondaryView;

        public ExpandableView()
        {
            this.tap.Tapped += (s, e) =>
            {
                if (this.IsTouchToExpandEnabled)
                {
                    this.IsExpanded = !this.IsExpanded;
                }
            };
        }

        public View PrimaryView { get => (View)this.GetValue(PrimaryViewProperty); set => this.SetValue(PrimaryViewProperty, value); }
        public DataTemplate SecondaryViewTemplate { get => (DataTemplate)this.GetValue(SecondaryViewTemplateProperty); set => this.SetValue(SecondaryViewTemplateProperty, value); }
        public bool IsExpanded { get => (bool)this.GetValue(IsExpandedProperty); set => this.SetValue(IsExpandedProperty, value); }
        public bool IsTouchToExpandEnabled { get => (bool)this.GetValue(IsTouchToExpandEnabledProperty); set => this.SetValue(IsTouchToExpandEnabledProperty, value); }
        public double SecondaryViewHeightRequest { get => (double)this.GetValue(SecondaryViewHeightRequestProperty); set => this.SetValue(SecondaryViewHeightRequestProperty, value); }

        private static void OnPrimaryViewChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ExpandableView)bindable;
            if (oldValue is View oldView)
            {
                oldView.GestureRecognizers.Remove(view.tap);
                view.Children.Remove(oldView);
            }
            if (newValue is View newView)
            {
                newView.GestureRecognizers.Add(view.tap);
                view.Children.Insert(0, newView);
            }
        }

        private static void OnSecondaryViewTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ExpandableView)bindable;
            if (view.secondaryView != null)
            {
                view.Children.Remove(view.secondaryView);
                view.secondaryView = null;
            }
            view.Refresh();
        }

        /// <summary>
        /// The secondary view is made on the first expansion and then kept: collapsing only hides it.
        /// </summary>
        private void Refresh()
        {
            if (this.IsExpanded && this.secondaryView == null && this.SecondaryViewTemplate?.CreateContent() is View created)
            {
                this.secondaryView = created;
                this.Children.Add(created);
            }
            // This stub shows or hides and sizes the secondary view at once, unlike the package,
            // which animates the change of its height when it expands or collapses.
            if (this.secondaryView != null)
            {
                this.secondaryView.IsVisible = this.IsExpanded;
                this.secondaryView.HeightRequest = this.SecondaryViewHeightRequest;
            }
        }
    }
}

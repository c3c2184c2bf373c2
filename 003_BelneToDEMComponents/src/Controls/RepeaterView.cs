/*
 * Both properties only forward their new value to the BindableLayout attached properties of this
 * same layout, which creates the children from the template and keeps them in step with the items.
 */
using System.Collections;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// FlexLayout with one child made from ItemTemplate for each item of ItemsSource; the children
    /// follow changes of an observable ItemsSource.
    /// </summary>
    public class RepeaterView : FlexLayout
    {
        /// <summary>
        /// Every new value is passed on, null included, so replacing or clearing ItemsSource
        /// replaces or clears the children.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RepeaterView), null,
                propertyChanged: (b, o, n) => BindableLayout.SetItemsSource(b, (IEnumerable)n));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// A new template is forwarded in the same way, so the existing items are rebuilt with it.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RepeaterView), null,
                propertyChanged: (b, o, n) => BindableLayout.SetItemTemplate(b, (DataTemplate)n));

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }
    }
}

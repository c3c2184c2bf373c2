/*
 * Builds in code the term deposit feature block for ProductFeaturesTemplate: a separator, a
 * wrapping grid of four title/value pairs, and a closing separator, stacked vertically. Each pair
 * gets its title from a translation binding and its value from a template binding that runs
 * through a converter looked up by key. Resource lookups search the entries of parentValues first
 * and fall back to the application's resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BelneTo.DEM.Components.XamlExtensions;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    public partial class ProductFeaturesTemplate : ContentView
    {
        private sealed partial class TermDepositFeaturesLoader
        {
            /// <summary>
            /// Creates a new StackLayout on each call, so views are never shared between calls.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var layout = new StackLayout();
                layout.Children.Add(CreateSeparator(new Thickness(0, 20, 0, 12)));

                // Row direction with wrapping, together with each feature's 50% basis, places the
                // four features two per row, giving two rows.
                var features = new FlexLayout
                {
                    Direction = FlexDirection.Row,
                    Wrap = FlexWrap.Wrap
                };
                features.Children.Add(CreateFeature("foundation_product_catalog_min_amount", "BindingContext.CurrentProduct.Value.MinimalAmount", "AmountStringConverter"));
                features.Children.Add(CreateFeature("foundation_product_catalog_max_amount", "BindingContext.CurrentProduct.Value.MaximalAmount", "AmountStringConverter"));
                features.Children.Add(CreateFeature("foundation_product_catalog_max_term", "BindingContext.CurrentProduct.Value.MaximalTerm", "PeriodStringConverter"));
                features.Children.Add(CreateFeature("foundation_product_catalog_min_term", "BindingContext.CurrentProduct.Value.MinimalTerm", "PeriodStringConverter"));
                layout.Children.Add(features);

                // Mirrors the top separator's margins (20 above and 12 below at the top, 12 above
                // and 20 below here), so the grid is framed symmetrically.
                layout.Children.Add(CreateSeparator(new Thickness(0, 12, 0, 20)));
                return layout;
            }

            private static View CreateSeparator(Thickness margin)
            {
                return new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#E8E8E8"),
                    Margin = margin
                };
            }

            private View CreateFeature(string titleKey, string valuePath, string converterKey)
            {
                var feature = new StackLayout
                {
                    Spacing = 6,
                    Orientation = StackOrientation.Horizontal
                };
                // A relative basis of 0.5 means half the FlexLayout's width, not half a unit, and
                // this is what gives two columns.
                FlexLayout.SetBasis(feature, new FlexBasis(0.5f, true));

                var title = new Label
                {
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                title.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)new TranslateExtension { Value = titleKey }).ProvideValue(null));
                // The colour is set only when the resource resolves to a Color; otherwise the
                // label keeps its default text colour.
                if (FindResource("DarkGray") is Color darkGray)
                {
                    title.TextColor = darkGray;
                }
                feature.Children.Add(title);

                var value = new Label
                {
                    FontSize = 12,
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold
                };
                // TemplateBinding resolves valuePath against the control the template is applied
                // to. If the key finds nothing or finds something other than an IValueConverter,
                // the binding has no converter and shows the raw value.
                value.SetBinding(Label.TextProperty, new TemplateBinding(valuePath, converter: FindResource(converterKey) as IValueConverter));
                feature.Children.Add(value);

                return feature;
            }

            /// <summary>
            /// Returns the value from the first VisualElement in parentValues order whose Resources
            /// hold the key, skipping entries of other types. If none matches, it falls back to the
            /// application's resources, then to null.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                        {
                            return value;
                        }
                    }
                }

                var resources = Application.Current?.Resources;
                if (resources != null && resources.TryGetValue(key, out object appValue))
                {
                    return appValue;
                }

                return null;
            }
        }
    }
}

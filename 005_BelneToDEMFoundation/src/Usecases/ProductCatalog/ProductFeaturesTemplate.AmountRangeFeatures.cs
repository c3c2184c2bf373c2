/*
 * Builds a product's amount range section in code: a light gray separator, a wrapping row holding
 * a minimum column and a maximum column, then another separator. Each column pairs a translated
 * title with a bold amount. The amount is read through a template binding from the current product
 * and formatted by a converter. The color and converter resources come from FindResource, which
 * checks the parent elements in parentValues before the application's resources.
 */
using BelneTo.DEM.Components.XamlExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog {
    public partial class ProductFeaturesTemplate : ContentView {
        private sealed partial class AmountRangeFeaturesLoader {
            internal object LoadDataTemplate() {
                StackLayout layout = new StackLayout();
                // The top separator has more space above it and the bottom one more below, so the
                // amounts stay close to their separators.
                layout.Children.Add(CreateSeparator(new Thickness(0, 20, 0, 12)));

                FlexLayout amounts = new FlexLayout {
                    Direction = FlexDirection.Row,
                    Wrap = FlexWrap.Wrap
                };
                amounts.Children.Add(CreateAmountColumn("foundation_product_catalog_min_amount", "BindingContext.CurrentProduct.Value.MinimalAmount"));
                amounts.Children.Add(CreateAmountColumn("foundation_product_catalog_max_amount", "BindingContext.CurrentProduct.Value.MaximalAmount"));
                layout.Children.Add(amounts);

                layout.Children.Add(CreateSeparator(new Thickness(0, 12, 0, 20)));
                return layout;
            }

            private static BoxView CreateSeparator(Thickness margin) {
                return new BoxView {
                    HeightRequest = 1,
                    BackgroundColor = new Color(0.9098039269447327, 0.9098039269447327, 0.9098039269447327, 1D),
                    Margin = margin
                };
            }

            private View CreateAmountColumn(string titleKey, string amountPath) {
                StackLayout column = new StackLayout {
                    Spacing = 6,
                    Orientation = StackOrientation.Horizontal
                };
                // The relative basis of 0.5 gives each column half the row width, so the minimum
                // and maximum sit side by side.
                FlexLayout.SetBasis(column, new FlexBasis(0.5f, true));

                Label title = new Label {
                    FontSize = 12,
                    TextColor = (Color)FindResource("DarkGray"),
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                TranslateExtension titleText = new TranslateExtension { Value = titleKey };
                // TranslateExtension provides a binding rather than a fixed string, so the title
                // follows its localized value for titleKey.
                title.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)titleText).ProvideValue(null));
                column.Children.Add(title);

                Label amount = new Label {
                    FontSize = 12,
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold
                };
                // TemplateBinding resolves amountPath against the templated parent, so
                // "BindingContext.CurrentProduct..." reads that parent's context.
                amount.SetBinding(Label.TextProperty, new TemplateBinding(amountPath, converter: (IValueConverter)FindResource("AmountStringConverter")));
                column.Children.Add(amount);

                return column;
            }

            private object FindResource(string key) {
                if (parentValues != null) {
                    // Parents are checked in sequence and the first one whose resources hold the
                    // key wins, so nearer entries can override later ones.
                    foreach (object parent in parentValues) {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }
                global::Xamarin.Forms.Application application = global::Xamarin.Forms.Application.Current;
                if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out object applicationValue))
                    return applicationValue;
                // Null means the key was found neither in any parent nor in the application.
                return null;
            }
        }
    }
}

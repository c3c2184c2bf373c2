/*
 * Builds, in code, the view tree for a credit facility's feature block: a vertical stack with a
 * thin separator above and below a wrapping flex row of caption/value pairs. Each caption's text
 * comes from a binding supplied by a translation extension, and each value is a template binding
 * into the current product, formatted by a converter looked up by key. Resource lookup checks the
 * entries of parentValues in order, then the application resources, and throws if neither has the
 * key.
 */
using BelneTo.DEM.Components.XamlExtensions;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    public partial class ProductFeaturesTemplate : ContentView
    {
        private sealed partial class CreditFacilityFeaturesLoader
        {
            internal object LoadDataTemplate()
            {
                var root = new StackLayout();
                // The top separator has 20 above and 12 below, and the bottom one mirrors it with
                // 12 above and 20 below, so the feature row sits 12 units from each line.
                root.Children.Add(CreateSeparator(new Thickness(0d, 20d, 0d, 12d)));

                // Wrapping plus the half-width basis set per feature puts two features on a line,
                // so the three added here fill two rows: two side by side, then one alone.
                var features = new FlexLayout
                {
                    Direction = FlexDirection.Row,
                    Wrap = FlexWrap.Wrap
                };
                features.Children.Add(CreateFeature(
                    "foundation_product_catalog_minimal_repayment_amount",
                    "BindingContext.CurrentProduct.Value.MinimalRepaymentAmount",
                    "AmountStringConverter"));
                features.Children.Add(CreateFeature(
                    "foundation_product_catalog_min_repayment_percentage",
                    "BindingContext.CurrentProduct.Value.MinimalRepaymentPercentage",
                    "AmountStringConverter"));
                features.Children.Add(CreateFeature(
                    "foundation_product_catalog_financing_kind",
                    "BindingContext.CurrentProduct.Value.FinancingKind",
                    "BindingValueTranslateConverter"));
                root.Children.Add(features);

                root.Children.Add(CreateSeparator(new Thickness(0d, 12d, 0d, 20d)));
                return root;
            }

            private static BoxView CreateSeparator(Thickness margin)
            {
                return new BoxView
                {
                    HeightRequest = 1d,
                    BackgroundColor = Color.FromHex("#E8E8E8"),
                    Margin = margin
                };
            }

            private View CreateFeature(string captionKey, string valuePath, string converterKey)
            {
                var feature = new StackLayout
                {
                    Spacing = 6d,
                    Orientation = StackOrientation.Horizontal
                };
                // A relative basis of 0.5 claims half of the flex row's width.
                FlexLayout.SetBasis(feature, new FlexBasis(0.5f, true));

                var caption = new Label
                {
                    FontSize = 12d,
                    TextColor = (Color)FindResource("DarkGray"),
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                var translation = new TranslateExtension { Value = captionKey };
                // Casting to the generic markup interface yields a binding rather than a fixed
                // string, so the caption is set through SetBinding.
                caption.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)translation).ProvideValue(null));
                feature.Children.Add(caption);

                var value = new Label
                {
                    FontSize = 12d,
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold
                };
                var converter = (IValueConverter)FindResource(converterKey);
                // A TemplateBinding resolves its path against the templated parent, so the leading
                // BindingContext segment reads the parent's binding context.
                value.SetBinding(Label.TextProperty, new TemplateBinding(valuePath, converter: converter));
                feature.Children.Add(value);

                return feature;
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // Entries that are not VisualElements, or that have null Resources, are
                    // skipped, and the first one holding the key wins.
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}

/*
 * Builds, in code, the view tree for an overdraft facility's product features: a top separator, a
 * wrapping row of two title and value pairs, and a bottom separator. LoadDataTemplate composes the
 * tree and calls CreateFeature for each pair. FindResource supplies the colour and converter those
 * labels need, searching parentValues before the current application.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using BelneTo.DEM.Components.XamlExtensions;

    public partial class ProductFeaturesTemplate : ContentView
    {
        private sealed partial class OverdraftFacilityFeaturesLoader
        {
            internal object LoadDataTemplate()
            {
                var layout = new StackLayout();

                // A top margin of 20 and bottom of 12 mirror the closing separator's 12 and 20, so
                // the features sit 12 units from each line.
                layout.Children.Add(CreateSeparator(new Thickness(0, 20, 0, 12)));

                var features = new FlexLayout
                {
                    Direction = FlexDirection.Row,
                    Wrap = FlexWrap.Wrap
                };
                // Each feature takes half the row width, so these two share one row.
                features.Children.Add(CreateFeature(
                    "foundation_product_catalog_minimal_repayment_amount",
                    "BindingContext.CurrentProduct.Value.MinimalRepaymentAmount"));
                features.Children.Add(CreateFeature(
                    "foundation_product_catalog_min_repayment_percentage",
                    "BindingContext.CurrentProduct.Value.MinimalRepaymentPercentage"));
                layout.Children.Add(features);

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

            private View CreateFeature(string titleKey, string valuePath)
            {
                var feature = new StackLayout
                {
                    Spacing = 6,
                    Orientation = StackOrientation.Horizontal
                };
                // A relative basis of 0.5 sizes each feature at half the FlexLayout's width; with
                // Wrap set, a third feature would start a new row.
                FlexLayout.SetBasis(feature, new FlexBasis(0.5f, true));

                var title = new Label
                {
                    FontSize = 12,
                    TextColor = (Color)FindResource("DarkGray"),
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                var translation = new TranslateExtension { Value = titleKey };
                // ProvideValue gets a null service provider, so the extension must build its
                // binding from Value alone.
                title.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)translation).ProvideValue(null));
                feature.Children.Add(title);

                var value = new Label
                {
                    FontSize = 12,
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold
                };
                // TemplateBinding resolves the path against the templated parent, so
                // BindingContext here is that parent's context; the amount is shown through the
                // AmountStringConverter resource.
                value.SetBinding(Label.TextProperty, new TemplateBinding(valuePath, converter: (IValueConverter)FindResource("AmountStringConverter")));
                feature.Children.Add(value);

                return feature;
            }

            private object FindResource(string key)
            {
                // The first match wins, so a key on an earlier entry of parentValues hides the
                // same key on a later one or on the application.
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out var elementResource))
                        return elementResource;
                    if (parent is Application application && application.Resources.TryGetValue(key, out var applicationResource))
                        return applicationResource;
                }

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var currentResource))
                    return currentResource;

                // Throwing makes a missing key fail while the template is built, instead of
                // leaving a label uncoloured or unconverted.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}

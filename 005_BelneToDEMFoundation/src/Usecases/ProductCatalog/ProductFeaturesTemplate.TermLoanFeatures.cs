/*
 * Builds, in code, the part of ProductFeaturesTemplate that shows a term loan's features as label
 * and value pairs. CreateFeaturesView puts six features into a wrapping row FlexLayout and frames
 * it between two separator lines. CreateFeature builds each pair from three keys: a translation
 * key for the title, a template binding path under BindingContext.CurrentProduct.Value for the
 * value, and a converter resource key. FindResource resolves the colour and converter keys, so
 * "DarkGray" and all three converters must be registered before the view is built.
 */
using BelneTo.DEM.Components.XamlExtensions;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    public partial class ProductFeaturesTemplate : ContentView
    {
        private View CreateFeaturesView()
        {
            var features = new FlexLayout
            {
                Direction = FlexDirection.Row,
                Wrap = FlexWrap.Wrap
            };
            // The order of these calls sets the display order. Each feature takes half a row, so
            // they pair up as min/max amount, max/min term, then down payment and financing kind.
            features.Children.Add(CreateFeature("foundation_product_catalog_min_amount", "BindingContext.CurrentProduct.Value.MinimalAmount", "AmountStringConverter"));
            features.Children.Add(CreateFeature("foundation_product_catalog_max_amount", "BindingContext.CurrentProduct.Value.MaximalAmount", "AmountStringConverter"));
            features.Children.Add(CreateFeature("foundation_product_catalog_max_term", "BindingContext.CurrentProduct.Value.MaximalTerm", "PeriodStringConverter"));
            features.Children.Add(CreateFeature("foundation_product_catalog_min_term", "BindingContext.CurrentProduct.Value.MinimalTerm", "PeriodStringConverter"));
            features.Children.Add(CreateFeature("foundation_product_catalog_min_downpayment_percentage", "BindingContext.CurrentProduct.Value.MinimalDownpaymentPercentage", "AmountStringConverter"));
            features.Children.Add(CreateFeature("foundation_product_catalog_financing_kind", "BindingContext.CurrentProduct.Value.FinancingKind", "BindingValueTranslateConverter"));

            var content = new StackLayout();
            // The outer margins are 20 and the inner ones 12, so the block gets more space outside
            // than between its lines.
            content.Children.Add(CreateSeparator(new Thickness(0, 20, 0, 12)));
            content.Children.Add(features);
            content.Children.Add(CreateSeparator(new Thickness(0, 12, 0, 20)));
            return content;
        }

        private View CreateFeature(string titleKey, string valuePath, string converterKey)
        {
            var title = new Label
            {
                FontSize = 12,
                TextColor = (Color)FindResource("DarkGray"),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            title.SetBinding(Label.TextProperty, Translate(titleKey));

            var value = new Label
            {
                FontSize = 12,
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold
            };
            // TemplateBinding resolves the path against the templated parent, which is why each
            // path starts at BindingContext. A missing converter key throws here.
            value.SetBinding(Label.TextProperty, new TemplateBinding(valuePath, converter: (IValueConverter)FindResource(converterKey)));

            var feature = new StackLayout
            {
                Spacing = 6,
                Orientation = StackOrientation.Horizontal
            };
            // This is a relative basis of 50% of the line width. Two features fill a row, and the
            // wrapping FlexLayout moves the third to a new line.
            FlexLayout.SetBasis(feature, new FlexBasis(0.5f, true));
            feature.Children.Add(title);
            feature.Children.Add(value);
            return feature;
        }

        private static View CreateSeparator(Thickness margin)
        {
            return new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromRgb(232, 232, 232),
                Margin = margin
            };
        }

        private static BindingBase Translate(string key)
        {
            var extension = new TranslateExtension { Value = key };
            // Invokes the XAML markup extension directly from code to get a binding for the
            // translated title text.
            return ((IMarkupExtension<BindingBase>)extension).ProvideValue(null);
        }

        private object FindResource(string key)
        {
            // The view's own resources are checked first, so they override application resources
            // with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}

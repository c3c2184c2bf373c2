/*
 * Builds, in code, a term-loan feature grid: caption and value label pairs in a wrapping flex
 * layout, framed by two thin separator lines. Each feature adds two cells, each half the row's
 * width, so a caption and its value share one row. Captions get a binding from a translation
 * extension. Values bind to the templated parent's current product, formatted by converters looked
 * up first in this view's resources, then in the application's.
 */
namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using BelneTo.DEM.Components.XamlExtensions;

    public partial class ProductFeaturesTemplate : ContentView
    {
        private static readonly Color SeparatorColor = new Color (0.9098039269447327D, 0.9098039269447327D, 0.9098039269447327D, 1D);

        /// <summary>
        /// The order of the AddFeature calls sets the on-screen order, top to bottom; the result is
        /// one StackLayout holding the separators and the grid.
        /// </summary>
        private object LoadDataTemplate ()
        {
            var features = new FlexLayout {
                Direction = FlexDirection.Row,
                Wrap = FlexWrap.Wrap
            };

            // Seven features give fourteen cells, which wrap into seven rows.
            AddFeature (features, "foundation_product_catalog_min_amount", "BindingContext.CurrentProduct.Value.MinimalAmount", "AmountStringConverter");
            AddFeature (features, "foundation_product_catalog_max_amount", "BindingContext.CurrentProduct.Value.MaximalAmount", "AmountStringConverter");
            AddFeature (features, "foundation_product_catalog_max_term", "BindingContext.CurrentProduct.Value.MaximalTerm", "PeriodStringConverter");
            AddFeature (features, "foundation_product_catalog_min_term", "BindingContext.CurrentProduct.Value.MinimalTerm", "PeriodStringConverter");
            AddFeature (features, "foundation_product_catalog_minimal_repayment_amount", "BindingContext.CurrentProduct.Value.MinimalRepaymentAmount", "AmountStringConverter");
            AddFeature (features, "foundation_product_catalog_min_downpayment_percentage", "BindingContext.CurrentProduct.Value.MinimalDownpaymentPercentage", "AmountStringConverter");
            AddFeature (features, "foundation_product_catalog_financing_kind", "BindingContext.CurrentProduct.Value.FinancingKind", "BindingValueTranslateConverter");

            return new StackLayout {
                Children = {
                    new BoxView {
                        // A one-unit-high BoxView draws a line; its larger margin faces away from
                        // the grid (20 outside, 12 inside).
                        HeightRequest = 1,
                        BackgroundColor = SeparatorColor,
                        Margin = new Thickness (0D, 20D, 0D, 12D)
                    },
                    features,
                    new BoxView {
                        HeightRequest = 1,
                        BackgroundColor = SeparatorColor,
                        Margin = new Thickness (0D, 12D, 0D, 20D)
                    }
                }
            };
        }

        /// <summary>
        /// The caption cell is added before the value cell, which keeps each pair on the same row,
        /// caption on the left.
        /// </summary>
        private void AddFeature (FlexLayout features, string captionKey, string valuePath, string converterKey)
        {
            var caption = new Label {
                FontSize = 12D,
                TextColor = (Color) GetStaticResource ("DarkGray"),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            caption.SetBinding (Label.TextProperty, Translate (captionKey));
            features.Children.Add (CreateCell (caption));

            var value = new Label {
                FontSize = 12D,
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold
            };
            // The path is resolved against the templated parent. A resource that is not an
            // IValueConverter fails at the cast.
            value.SetBinding (Label.TextProperty, new TemplateBinding (valuePath, converter: (IValueConverter) GetStaticResource (converterKey)));
            features.Children.Add (CreateCell (value));
        }

        private static StackLayout CreateCell (View content)
        {
            var cell = new StackLayout {
                Spacing = 6D,
                Orientation = StackOrientation.Horizontal,
                Children = {
                    content
                }
            };
            // The relative basis of 0.5 gives each cell 50% of the flex width, so exactly two fit
            // per wrapped line.
            FlexLayout.SetBasis (cell, new FlexBasis (0.5f, true));
            return cell;
        }

        private static BindingBase Translate (string key)
        {
            // Calls the markup extension directly, as XAML would, to get the binding for the key.
            return ((IMarkupExtension<BindingBase>) new TranslateExtension {
                Value = key
            }).ProvideValue (null);
        }

        private object GetStaticResource (string key)
        {
            // Resources is checked for null first; a key in this view's own resources wins over
            // the application's.
            if (Resources != null && Resources.TryGetValue (key, out var value))
                return value;
            return Application.Current.Resources [key];
        }
    }
}

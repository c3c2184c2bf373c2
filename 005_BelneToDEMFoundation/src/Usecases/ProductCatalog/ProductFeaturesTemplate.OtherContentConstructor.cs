/*
 * Builds in code a view for one product feature: a padded vertical stack holding a thin divider
 * line, a label showing the bound "Name" value, and a small centred image whose source comes from
 * the bound "State" value through FeatureStateToImageSourceConverter. Both bindings resolve
 * against whatever BindingContext the view receives.
 */
using BelneTo.DEM.Foundation.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductFeaturesTemplate : ContentView
    {
        /// <summary>
        /// Each instance builds its own visual tree here, and its bindings stay empty until a
        /// BindingContext with Name and State is set.
        /// </summary>
        public ProductFeaturesTemplate()
        {
            // Zero outer padding leaves the inner stack's 10-unit padding as the only inset.
            Padding = new Thickness(0);
            // StackLayout stacks vertically by default, so children appear top to bottom: divider,
            // label, image.
            Content = new Xamarin.Forms.StackLayout {
                Children = {
                    new Xamarin.Forms.StackLayout {
                        // The inner stack fills and expands in both directions to take all space
                        // the parent gives it.
                        VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
                        HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
                        Padding = new Xamarin.Forms.Thickness(10),
                        Margin = new Xamarin.Forms.Thickness(0),
                        Children = {
                            new Xamarin.Forms.BoxView {
                                // The divider is 1 unit high and spans the full width. Because it
                                // is the first child, it sits above the label.
                                VerticalOptions = Xamarin.Forms.LayoutOptions.End,
                                HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
                                Color = Xamarin.Forms.Color.FromRgb(244, 242, 243),
                                HeightRequest = 1
                            },
                            new BelneTo.DEM.Components.Label {
                                Style = (global::Xamarin.Forms.Style)(this.OnThemeResource("Label2Style", typeof(global::Xamarin.Forms.Label), null, null)),
                                TextColor = Xamarin.Forms.Color.FromRgb(23, 23, 27),
                                LineHeight = 1.4,
                                HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
                                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start
                            }.Bind(BelneTo.DEM.Components.Label.TextProperty,"Name"),
                            
                            new Xamarin.Forms.Image {
                                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                                VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
                                HeightRequest = 15
                            }.Bind(Xamarin.Forms.Image.SourceProperty,"State",Xamarin.Forms.BindingMode.Default,new FeatureStateToImageSourceConverter())
                        }
                    }
                }
            };
        }
    }
}

/*
 * Builds a template that shows a product's minimum and maximum amounts as caption and value pairs
 * side by side, between two thin divider lines. Captions are bound from translation keys. Values
 * bind through the templated parent's binding context to the current product and are formatted by
 * an amount converter. Colors and the converter are looked up in this view's resources first, then
 * in the application's.
 */
using BelneTo.DEM.Components.XamlExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
	public partial class ProductFeaturesTemplate : ContentView
	{
		private DataTemplate CreateAmountFeaturesTemplate()
		{
			// The factory runs every time the template is instantiated, so each use gets its own
			// new set of views.
			DataTemplate temp = new DataTemplate(() =>
			{
				FlexLayout flex = new FlexLayout
				{
					Direction = FlexDirection.Row,
					Wrap = FlexWrap.Wrap
				};

				#region MinimalAmount
				Label minCaption = new Label
				{
					FontSize = 12,
					TextColor = (Color) FindResource("DarkGray"),
					LineBreakMode = LineBreakMode.TailTruncation
				};
				minCaption.SetBinding(Label.TextProperty, Translate("foundation_product_catalog_min_amount"));

				Label minValue = new Label
				{
					FontSize = 12,
					TextColor = Color.Black,
					FontAttributes = FontAttributes.Bold
				};
				// TemplateBinding resolves this path against the templated parent, not the label's
				// own binding context.
				minValue.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.CurrentProduct.Value.MinimalAmount",
					converter: (IValueConverter) FindResource("AmountStringConverter")));

				StackLayout minLayout = new StackLayout()
				{
					Spacing = 6,
					Orientation = StackOrientation.Horizontal,
					Children =
					{
						minCaption,
						minValue
					}
				};
				// A relative basis of 0.5 on each pair makes the two pairs share one row half and
				// half.
				FlexLayout.SetBasis(minLayout, new FlexBasis(0.5f, true));

				#endregion

				#region MaximalAmount
				Label maxCaption = new Label
				{
					FontSize = 12,
					TextColor = (Color) FindResource("DarkGray"),
					LineBreakMode = LineBreakMode.TailTruncation
				};
				maxCaption.SetBinding(Label.TextProperty, Translate("foundation_product_catalog_max_amount"));

				Label maxValue = new Label
				{
					FontSize = 12,
					TextColor = Color.Black,
					FontAttributes = FontAttributes.Bold
				};
				maxValue.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.CurrentProduct.Value.MaximalAmount",
					converter: (IValueConverter) FindResource("AmountStringConverter")));

				StackLayout maxLayout = new StackLayout()
				{
					Spacing = 6,
					Orientation = StackOrientation.Horizontal,
					Children =
					{
						maxCaption,
						maxValue
					}
				};
				FlexLayout.SetBasis(maxLayout, new FlexBasis(0.5f, true));

				#endregion

				flex.Children.Add(minLayout);
				flex.Children.Add(maxLayout);
				
				return new StackLayout
				{
					Children =
					{
						new BoxView
						{
							HeightRequest = 1, 
							BackgroundColor = Color.FromHex("#E8E8E8"),
							Margin = new Thickness(0,20,0,12)
						},
						flex,
						new BoxView
						{
							HeightRequest = 1, 
							BackgroundColor = Color.FromHex("#E8E8E8"), 
							Margin = new Thickness(0,12,0,20)
						}
					}
				};
			});
			return temp;
		}

		private static BindingBase Translate(string key)
		{
			// Calls the extension's typed ProvideValue directly, with no service provider, so the
			// binding it produces can be applied in code.
			return ((IMarkupExtension<BindingBase>) new TranslateExtension {Value = key}).ProvideValue(null);
		}

		private object FindResource(string key)
		{
			// Local resources take precedence over application ones, and a key in neither makes
			// the application dictionary's indexer throw.
			return Resources.TryGetValue(key, out object value) ? value : Application.Current.Resources[key];
		}
	}
}

/*
 * Builds a card-features view in code: a vertical stack holding a top separator, a wrapping row of
 * caption and value pairs, and a bottom separator. Each caption's text comes from a translation
 * extension and its color from a static resource. Each value is a template binding to a path on
 * the current product, optionally passed through a converter looked up as a resource. Each
 * resource and translation extension gets a service provider carrying its target, the chain of
 * parent objects, the shared name scope, namespace mappings and a line position.
 */
using System;
using System.Reflection;
using BelneTo.DEM.Components.XamlExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog {
	public partial class ProductFeaturesTemplate : global::Xamarin.Forms.ContentView {
		private sealed partial class CardAccessFeaturesLoader {
			/// <summary>
			/// The scope is attached to root before anything is added, so every provider built
			/// below shares this one scope.
			/// </summary>
			internal object LoadDataTemplate() {
				var root = new StackLayout();
				var nameScope = new NameScope();
				NameScope.SetNameScope(root, nameScope);

				root.Children.Add(CreateSeparator(new Thickness(0d, 20d, 0d, 12d)));

				var features = new FlexLayout {
					Direction = FlexDirection.Row,
					Wrap = FlexWrap.Wrap
				};

				// Call order sets the order in the wrapping row; with a half-width basis per pair,
				// the four features fill two rows of two.
				AddFeature(root, features, nameScope, "foundation_product_catalog_daily_limit", 42, 108,
					"BindingContext.CurrentProduct.Value.DailyLimit", "AmountStringConverter");
				AddFeature(root, features, nameScope, "foundation_product_catalog_card_kind", 47, 106,
					"BindingContext.CurrentProduct.Value.CardKind", "BindingValueTranslateConverter");
				AddFeature(root, features, nameScope, "foundation_product_catalog_card_brand", 52, 107,
					"BindingContext.CurrentProduct.Value.CardBrand", "BindingValueTranslateConverter");
				AddFeature(root, features, nameScope, "foundation_product_catalog_daily_transactions_limit", 57, 121,
					"BindingContext.CurrentProduct.Value.DailyTransactionsLimit", null);

				root.Children.Add(features);
				root.Children.Add(CreateSeparator(new Thickness(0d, 12d, 0d, 20d)));
				return root;
			}

			/// <summary>
			/// The two separators differ only in margin: the top one has more space above it, the
			/// bottom one more below.
			/// </summary>
			private static BoxView CreateSeparator(Thickness margin) {
				var separator = new BoxView();
				separator.HeightRequest = 1d;
				separator.BackgroundColor = new Color(0.9098039269447327, 0.9098039269447327, 0.9098039269447327, 1d);
				separator.Margin = margin;
				return separator;
			}

			private void AddFeature(StackLayout root, FlexLayout features, INameScope nameScope, string captionKey,
				int captionLine, int captionColorColumn, string valuePath, string converterKey) {
				var column = new StackLayout {
					Spacing = 6d,
					Orientation = StackOrientation.Horizontal
				};
				// A relative basis of 0.5 gives each pair half the row width, which is what makes
				// the row wrap after two pairs.
				FlexLayout.SetBasis(column, new FlexBasis(0.5f, true));

				var caption = new Label();
				var captionText = new TranslateExtension { Value = captionKey };
				BindingBase captionBinding = ((IMarkupExtension<BindingBase>)captionText).ProvideValue(
					CreateServiceProvider(new object[] { caption, column, features, root }, Label.TextProperty, nameScope, captionLine, 32));
				caption.SetBinding(Label.TextProperty, captionBinding);
				caption.FontSize = 12d;
				var captionColor = new StaticResourceExtension { Key = "DarkGray" };
				// The resource value is cast to Color, so this throws if the "DarkGray" key holds
				// another type.
				caption.TextColor = (Color)((IMarkupExtension)captionColor).ProvideValue(
					CreateServiceProvider(new object[] { caption, column, features, root }, Label.TextColorProperty, nameScope, captionLine, captionColorColumn));
				caption.LineBreakMode = LineBreakMode.TailTruncation;
				column.Children.Add(caption);

				var value = new Label();
				var valueBinding = new TemplateBindingExtension { Path = valuePath };
				// A null key skips the converter, so the daily transactions limit shows the bound
				// value as it is.
				if (converterKey != null) {
					var converter = new StaticResourceExtension { Key = converterKey };
					// The target property here is the extension's own Converter property, and the
					// line is one past the caption's, e.g. 42 becomes 43.
					valueBinding.Converter = (IValueConverter)((IMarkupExtension)converter).ProvideValue(
						CreateServiceProvider(new object[] { valueBinding, value, column, features, root },
							typeof(TemplateBindingExtension).GetRuntimeProperty("Converter"), nameScope, captionLine + 1, 32));
				}
				// This binding is built with a null service provider.
				value.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)valueBinding).ProvideValue(null));
				value.FontSize = 12d;
				value.TextColor = Color.Black;
				value.FontAttributes = FontAttributes.Bold;
				column.Children.Add(value);

				features.Children.Add(column);
			}

			private IServiceProvider CreateServiceProvider(object[] targets, object targetProperty, INameScope nameScope, int lineNumber, int linePosition) {
				// Parents run from the given targets outward, followed by the parentValues field.
				var parents = new object[targets.Length + parentValues.Length];
				Array.Copy(targets, 0, parents, 0, targets.Length);
				Array.Copy(parentValues, 0, parents, targets.Length, parentValues.Length);

				var valueTarget = new SimpleValueTargetProvider(parents, targetProperty, nameScope);
				var serviceProvider = new XamlServiceProvider();
				serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
				serviceProvider.Add(typeof(IReferenceProvider), valueTarget);

				var namespaces = new XmlNamespaceResolver();
				// These prefix mappings let the type resolver resolve the default, x and ext
				// prefixes, searching this loader's assembly.
				namespaces.Add("", "http://xamarin.com/schemas/2014/forms");
				namespaces.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
				namespaces.Add("ext", "clr-namespace:BelneTo.DEM.Components.XamlExtensions;assembly=BelneTo.DEM.Components");
				serviceProvider.Add(typeof(IXamlTypeResolver), new XamlTypeResolver(namespaces, typeof(CardAccessFeaturesLoader).GetTypeInfo().Assembly));
				// The line and position are passed to the extensions through the line-info
				// service.
				serviceProvider.Add(typeof(IXmlLineInfoProvider), new XmlLineInfoProvider(new XmlLineInfo(lineNumber, linePosition)));
				return serviceProvider;
			}
		}
	}
}

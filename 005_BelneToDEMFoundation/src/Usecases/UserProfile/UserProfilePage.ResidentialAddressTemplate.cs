/*
 * Builds the residential address section of the user profile page in code rather than XAML. The
 * section is a vertical stack of four horizontal rows for address, city, postal code and country.
 * In each row, a caption label is bound to the result of Translate for a key, and a value label is
 * bound to a path under App.Session.User. A gray BoxView separator follows each row. WithBinding
 * attaches a binding to a label and returns that label, so the binding can be set inline inside
 * the collection initializers. Every style and color is read from Application.Current.Resources
 * while the tree is built, so those resource keys must already be present.
 */
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core.Pages;
using Expandable;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
    public partial class UserProfilePage : UsecaseContentPage
    {
        /// <summary>
        /// Creates a fresh view tree on every call, so each caller gets its own controls. The
        /// result is typed as object, but the instance is always a StackLayout. The User paths are
        /// resolved against the BindingContext that the labels inherit once the tree is placed in a
        /// page with a context. If App, Session or User is null along the path, the value label
        /// simply shows no text.
        /// </summary>
        internal object LoadResidentialAddressTemplate()
        {
            // Spacing and Padding are both zero so that the rows and the separators sit flush
            // against one another. Any visible gap comes only from the row heights and the
            // separator style.
            return new StackLayout
            {
                Spacing = 0,
                Padding = 0,
                Children =
                {
                    new StackLayout
                    {
                        // The four rows share identical settings. Each row has a fixed height of
                        // 50, with the minimum also set to 50, and a 20-unit margin on the left
                        // and right that matches the separator margins, so the lines span exactly
                        // the row width. To add a field, copy a row and its following BoxView, and
                        // change the translation key and the binding path.
                        Orientation = StackOrientation.Horizontal,
                        Margin = new Thickness( 20, 0, 20, 0 ),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        MinimumHeightRequest = 50,
                        HeightRequest = 50,
                        Children =
                        {
                            WithBinding( new Label
                            {
                                Style = (Style) Application.Current.Resources["ValueLabel"]
                            }, Label.TextProperty, Translate( "foundation_address" ) ),
                            WithBinding( new Label
                            {
                                Style = (Style) Application.Current.Resources["TitleLabel"],
                                VerticalOptions = LayoutOptions.FillAndExpand
                            }, Label.TextProperty, new Binding( "App.Session.User.Address" ) )
                        }
                    },

                    new BoxView { Style = (Style) Application.Current.Resources["DisplayValueBox"], Margin = new Thickness( 20, 0, 20, 0 ), Color = (Color) Application.Current.Resources["DarkGray"] },
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Margin = new Thickness( 20, 0, 20, 0 ),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        MinimumHeightRequest = 50,
                        HeightRequest = 50,
                        Children =
                        {
                            WithBinding( new Label
                            {
                                Style = (Style) Application.Current.Resources["ValueLabel"]
                            }, Label.TextProperty, Translate( "foundation_city" ) ),
                            WithBinding( new Label
                            {
                                Style = (Style) Application.Current.Resources["TitleLabel"],
                                VerticalOptions = LayoutOptions.FillAndExpand
                            }, Label.TextProperty, new Binding( "App.Session.User.City" ) )
                        }
                    },

                    new BoxView { Style = (Style) Application.Current.Resources["DisplayValueBox"], Margin = new Thickness( 20, 0, 20, 0 ), Color = (Color) Application.Current.Resources["DarkGray"] },
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Margin = new Thickness( 20, 0, 20, 0 ),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        MinimumHeightRequest = 50,
                        HeightRequest = 50,
                        Children =
                        {
                            WithBinding( new Label
                            {
                                Style = (Style) Application.Current.Resources["ValueLabel"]
                            }, Label.TextProperty, Translate( "foundation_postal_code" ) ),
                            WithBinding( new Label
                            {
                                Style = (Style) Application.Current.Resources["TitleLabel"],
                                VerticalOptions = LayoutOptions.FillAndExpand
                            }, Label.TextProperty, new Binding( "App.Session.User.PostalCode" ) )
                        }
                    },

                    new BoxView { Style = (Style) Application.Current.Resources["DisplayValueBox"], Margin = new Thickness( 20, 0, 20, 0 ), Color = (Color) Application.Current.Resources["DarkGray"] },
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Margin = new Thickness( 20, 0, 20, 0 ),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        MinimumHeightRequest = 50,
                        HeightRequest = 50,
                        Children =
                        {
                            WithBinding( new Label
                            {
                                Style = (Style) Application.Current.Resources["ValueLabel"]
                            }, Label.TextProperty, Translate( "foundation_country" ) ),
                            WithBinding( new Label
                            {
                                Style = (Style) Application.Current.Resources["TitleLabel"],
                                VerticalOptions = LayoutOptions.FillAndExpand
                            }, Label.TextProperty, new Binding( "App.Session.User.Country" ) )
                        }
                    },

                    new BoxView { Style = (Style) Application.Current.Resources["DisplayValueBox"], Margin = new Thickness( 20, 0, 20, 0 ), Color = (Color) Application.Current.Resources["DarkGray"] }
                }
            };
        }

        /// <summary>
        /// Generic over T so that the caller gets back the same static type it passed in, such as
        /// Label. This lets the call sit in any initializer slot that expects that type, without a
        /// cast.
        /// </summary>
        private static T WithBinding<T>( T bindable, BindableProperty property, BindingBase binding ) where T : BindableObject
        {
            // The binding is applied before the object is returned, so it is already in place when
            // the object is added to its parent and picks up the inherited BindingContext.
            bindable.SetBinding( property, binding );
            // Returns the same instance that was passed in, not a copy, so any properties set in
            // its initializer are kept.
            return bindable;
        }
    }
}

/*
 * Builds an item template's view in code: a vertical stack holding a padded round button whose
 * text comes from a translation binding and whose command binds to AddAuthorizedPersonCommand. The
 * button style is found by key, first in the parentValues entries, then in the current
 * application's resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Components.XamlExtensions;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
    public partial class UserProfilePage : UsecaseContentPage
    {
        private sealed partial class AddAuthorizedPersonTemplate
        {
            internal object LoadDataTemplate()
            {
                var container = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Margin = new Thickness(20, 0, 20, 0),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 0,
                    Padding = new Thickness(0),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var buttonHolder = new StackLayout
                {
                    Padding = new Thickness(5, 0, 5, 0)
                };

                var addButton = new Button();

                var translation = new TranslateExtension { Value = "($!foundation_add_authorized_person)" };
                // The extension supplies a binding, so the button text is bound rather than fixed.
                addButton.SetBinding(Button.TextProperty, ((IMarkupExtension<BindingBase>)translation).ProvideValue(null));
                // This path is resolved against whatever binding context the template item
                // receives.
                addButton.SetBinding(Button.CommandProperty, "AddAuthorizedPersonCommand");
                // If no resource matches or it isn't a Style, the cast yields null and Style is
                // cleared.
                addButton.Style = FindResource("RoundButton") as Style;
                addButton.Padding = new Thickness(3);
                addButton.HeightRequest = 35;

                buttonHolder.Children.Add(addButton);
                container.Children.Add(buttonHolder);
                return container;
            }

            private object FindResource(string key)
            {
                // Entries are tried in enumeration order and the first match wins.
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                            return resource;

                        if (parent is Application application && application.Resources != null && application.Resources.TryGetValue(key, out var appResource))
                            return appResource;
                    }
                }

                // This fallback runs when parentValues is null or no entry holds the key.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var currentResource))
                    return currentResource;

                return null;
            }
        }
    }
}

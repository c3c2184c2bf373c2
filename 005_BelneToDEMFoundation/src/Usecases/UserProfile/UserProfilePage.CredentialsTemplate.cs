/*
 * Builds the credentials section of the user profile page as a data template, in code. The
 * template is a vertical stack with a username field, a button row, a password field and a second
 * button row. Each button row comes from a shared helper that styles the button, binds its text
 * through Translate and binds its command by path. That style is looked up in the page's resources
 * first, then the application's.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.InputKit;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
	public partial class UserProfilePage : UsecaseContentPage
	{
		private DataTemplate CreateCredentialsTemplate()
		{
			// The factory lambda runs each time the template is instantiated, so every instance
			// gets its own set of controls.
			return new DataTemplate(() =>
			{
				var layout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Margin = new Thickness(20, 0, 20, 0),
					VerticalOptions = LayoutOptions.FillAndExpand,
					Spacing = 0,
					Padding = new Thickness(0),
					HorizontalOptions = LayoutOptions.FillAndExpand
				};

				var userNameEntry = new EntryText
				{
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				// OneWay means typing in the field never writes back to the session user.
				userNameEntry.SetBinding(EntryText.DisplayTextProperty, "App.Session.User.Name", BindingMode.OneWay);
				userNameEntry.SetBinding(EntryText.PlaceholderProperty, Translate("foundation_username"));
				layout.Children.Add(userNameEntry);

				layout.Children.Add(CreateButtonRow("($!foundation_change_un)", "ChangeUserNameCommand"));

				var passwordEntry = new EntryText
				{
					IsPasswordEntry = true,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				passwordEntry.SetBinding(EntryText.DisplayTextProperty, "App.Session.User.Name", BindingMode.OneWay);
				passwordEntry.SetBinding(EntryText.PlaceholderProperty, Translate("foundation_your_password"));
				layout.Children.Add(passwordEntry);

				layout.Children.Add(CreateButtonRow("($!foundation_change_password)", "ChnagePasswordComand"));

				return layout;
			});
		}

		private StackLayout CreateButtonRow(string textKey, string commandPath)
		{
			var row = new StackLayout
			{
				Padding = new Thickness(5, 0, 5, 0)
			};

			var button = new Button
			{
				Style = FindStyle("RoundButton"),
				Padding = new Thickness(3),
				HeightRequest = 35
			};
			button.SetBinding(Button.TextProperty, Translate(textKey));
			// The command path resolves against the button's inherited binding context, so that
			// context must expose this property.
			button.SetBinding(Button.CommandProperty, commandPath);

			row.Children.Add(button);
			return row;
		}

		private Style FindStyle(string key)
		{
			// If the key is missing here, the application dictionary indexer throws when the key
			// is absent there too, and the cast throws for a non-Style value.
			if (Resources != null && Resources.TryGetValue(key, out object value))
				return (Style)value;
			return (Style)Application.Current.Resources[key];
		}
	}
}

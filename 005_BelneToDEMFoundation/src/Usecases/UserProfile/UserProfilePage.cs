/*
 * Builds a user profile screen in code. The screen has a header with a background, a curved mask,
 * a tappable circular picture and name and last-login labels, followed by a scrolling list of
 * seven expandable sections whose bodies come from data templates. The plugin constructor first
 * chains to the parameterless one to build the layout. It then loads the profile on the main
 * thread behind a loading call and only afterwards assigns it as BindingContext. Styles and colors
 * are looked up in page resources first, then in application resources.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Foundation.Cordova.Plugins;
using Expandable;
using ImageCircle.Forms.Plugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
	public partial class UserProfilePage : UsecaseContentPage
	{
		private readonly FoundationPlugin foundationPlugin;

		/// <summary>
		/// Created inside InitializeComponent, so it is null until that call; the constructor
		/// subscribes to it only afterwards.
		/// </summary>
		private CircleImage ProfilePicture;

		public UserProfilePage()
		{
			InitializeComponent();

			string imagePath = "imageCircle.xml";

			// Acts only when the new context is a UserProfileViewModel whose UserImageSource is
			// null, so a loaded picture is never replaced by the fallback path.
			ProfilePicture.BindingContextChanged += (sender, args) =>
			{
				if (!(sender is CircleImage circleImage))
					return;

				if (!(circleImage.BindingContext is UserProfileViewModel userProfile))
					return;

				if (userProfile.UserImageSource == null)
				{
					userProfile.UserImageSource = imagePath;
				}
			};
		}

		public UserProfilePage(FoundationPlugin foundationPlugin) : this()
		{
			NavigationPage.SetTitleView(this, GetTitleViewHeader());
			this.foundationPlugin = foundationPlugin;

			// Not awaited: the constructor returns while loading continues, and bindings stay
			// empty until BindingContext is set.
			InitUserDataAsync();
		}

		private async Task InitUserDataAsync()
		{
			// StartNew only queues the main-thread callback, so this await completes once the
			// callback is queued, not once the profile has loaded.
			await Task.Factory.StartNew(() => Device.BeginInvokeOnMainThread(async () =>
			{
				await App.Device.SetLoadingAsync(async () =>
				{
					await foundationPlugin.UserProfile.StartAsync();
					// Set after StartAsync so bindings read the loaded values; UserImageSource gets
					// its default through BindingContextChanged here.
					BindingContext = foundationPlugin.UserProfile;
					return true;
				});
			}));
		}

		/// <summary>
		/// The two label styles must be added before FindStaticResource reads them for the name
		/// labels below.
		/// </summary>
		private void InitializeComponent()
		{
			Resources.Add("ProfileNameLabel", new Style(typeof(Label))
			{
				Setters =
				{
					new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#585858") },
					new Setter { Property = Label.FontSizeProperty, Value = 20d },
					new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center }
				}
			});

			Resources.Add("ProfileTagLabel", new Style(typeof(Label))
			{
				Setters =
				{
					new Setter { Property = Label.TextColorProperty, Value = Color.Gray },
					new Setter { Property = Label.FontSizeProperty, Value = 12d },
					new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center }
				}
			});

			NavigationPage.SetTitleView(this, GetTitleViewHeader());

			var backgroundImage = new Image
			{
				Aspect = Aspect.AspectFill,
				Opacity = 1
			};
			backgroundImage.SetDynamicResource(Image.SourceProperty, "BackgroundImage");

			var curvedMask = new Image
			{
				Aspect = Aspect.Fill,
				Margin = new Thickness(0, -1, 0, -1),
				HeightRequest = 20,
				Source = "_DEM_curvedMask.png",
				VerticalOptions = LayoutOptions.End
			};

			ProfilePicture = new CircleImage
			{
				TranslationY = 50,
				VerticalOptions = LayoutOptions.End,
				Aspect = Aspect.AspectFill,
				HeightRequest = 80,
				HorizontalOptions = LayoutOptions.Center,
				BorderThickness = 5f,
				Margin = new Thickness(10),
				InputTransparent = false,
				WidthRequest = 80
			};
			Grid.SetRow(ProfilePicture, 0);
			ProfilePicture.SetDynamicResource(CircleImage.BorderColorProperty, "OpositColor");
			ProfilePicture.SetBinding(Image.SourceProperty, "UserImageSource");

			var changeImageTap = new TapGestureRecognizer();
			changeImageTap.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeImageCommand");
			ProfilePicture.GestureRecognizers.Add(changeImageTap);

			var userNameLabel = new Label
			{
				Style = FindStaticResource<Style>("ProfileNameLabel")
			};
			userNameLabel.SetBinding(Label.TextProperty, "UserName");

			var lastLoginLabel = new Label
			{
				Margin = new Thickness(0, -5),
				Style = FindStaticResource<Style>("ProfileTagLabel")
			};
			lastLoginLabel.SetBinding(Label.TextProperty, "LastLogin");

			var nameLayout = new StackLayout
			{
				Padding = new Thickness(0, 35, 0, 25),
				Margin = new Thickness(0, 10, 0, 0),
				HorizontalOptions = LayoutOptions.Center,
				Children = { userNameLabel, lastLoginLabel }
			};
			Grid.SetRow(nameLayout, 2);

			var headerGrid = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				HeightRequest = 180,
				RowDefinitions =
				{
					new RowDefinition { Height = 100 },
					new RowDefinition { Height = GridLength.Star },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				}
			};
			headerGrid.Children.Add(backgroundImage);
			headerGrid.Children.Add(curvedMask);
			headerGrid.Children.Add(ProfilePicture);
			headerGrid.Children.Add(nameLayout);

			var personalDataSection = CreateSection("foundation_personal_data",
				new DataTemplate(new PersonalDataTemplate { root = this }.LoadDataTemplate));
			personalDataSection.IsExpanded = true;

			var residentialAddressSection = CreateSection("foundation_residental_address",
				new DataTemplate(new ResidentialAddressTemplate { root = this }.LoadDataTemplate));

			var contactAddressSection = CreateSection("foundation_view_contact_address",
				new DataTemplate(new ContactAddressTemplate { root = this }.LoadDataTemplate));
			contactAddressSection.SecondaryViewHeightRequest = 300;

			var phoneNumbersSection = CreateSection("foundation_phone_numbers",
				new DataTemplate(new PhoneNumbersTemplate { root = this }.LoadDataTemplate));
			phoneNumbersSection.SecondaryViewHeightRequest = 100;

			var emailSection = CreateSection("foundation_email",
				new DataTemplate(new EmailTemplate { root = this }.LoadDataTemplate));
			emailSection.SecondaryViewHeightRequest = 100;

			var userInformationSection = CreateSection("foundation_user_information",
				new DataTemplate(new UserInformationTemplate { root = this }.LoadDataTemplate));
			userInformationSection.SecondaryViewHeightRequest = 200;

			var authorizedPersonsSection = CreateSection("foundation_authorized_persons",
				new DataTemplate(new AddAuthorizedPersonTemplate { root = this }.LoadDataTemplate));
			authorizedPersonsSection.SecondaryViewHeightRequest = 35;

			var sectionsLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0, 0, 0, 0),
				Children =
				{
					personalDataSection,
					residentialAddressSection,
					contactAddressSection,
					phoneNumbersSection,
					emailSection,
					userInformationSection,
					authorizedPersonsSection
				}
			};

			var scrollView = new ScrollView
			{
				Orientation = ScrollOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0, 30, 0, 0),
				Content = sectionsLayout
			};

			Content = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0, 0, 0, 0),
				Children = { headerGrid, scrollView }
			};
		}

		private View GetTitleViewHeader()
		{
			var titleLabel = new Label();
			titleLabel.SetBinding(Label.TextProperty, Translate("foundation_my_profil"));
			titleLabel.Style = FindStaticResource<Style>("PageTitleStyle");

			var editIcon = new IconView
			{
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.End,
				FontSize = 18,
				HeightRequest = 40,
				Margin = new Thickness(0, 0, 15, 0),
				TextColor = FindStaticResource<Color>("WhiteColor"),
				WidthRequest = 35
			};
			editIcon.SetValue(IconView.IconProperty, AllIcons.Edit);

			var editTap = new TapGestureRecognizer();
			// Bound by name, so the tap resolves only once a binding context exposing
			// EditUserProfileCommand is present.
			editTap.SetBinding(TapGestureRecognizer.CommandProperty, "EditUserProfileCommand");
			editIcon.GestureRecognizers.Add(editTap);

			var titleView = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Padding = new Thickness(0),
				Margin = new Thickness(0, 0, 0, 0),
				Spacing = 0,
				Children = { titleLabel, editIcon }
			};
			return titleView;
		}

		private ExpandableView CreateSection(string titleKey, DataTemplate secondaryViewTemplate)
		{
			var titleLabel = new Label();
			titleLabel.SetBinding(Label.TextProperty, Translate(titleKey));
			titleLabel.Style = FindStaticResource<Style>("SectionHeader");
			titleLabel.Margin = new Thickness(10, 0, 10, 0);
			titleLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

			var titleLayout = new StackLayout
			{
				BackgroundColor = FindStaticResource<Color>("LightGrey"),
				Padding = new Thickness(5),
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { titleLabel }
			};

			var primaryView = new StackLayout
			{
				Spacing = 0,
				Padding = new Thickness(0),
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = { titleLayout }
			};

			// The grey title bar stays visible; touching it expands the body built from the
			// template.
			return new ExpandableView
			{
				IsTouchToExpandEnabled = true,
				PrimaryView = primaryView,
				SecondaryViewTemplate = secondaryViewTemplate
			};
		}

		private static BindingBase Translate(string key)
		{
			// Returns the extension's binding rather than a fixed string, so labels can be bound
			// in code the way XAML would bind them.
			return ((IMarkupExtension<BindingBase>)new TranslateExtension { Value = key }).ProvideValue(null);
		}

		private T FindStaticResource<T>(string key)
		{
			// A missing key yields default(T), and a value of another type throws on the cast.
			if (Resources.TryGetValue(key, out var value))
				return (T)value;

			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return (T)value;

			return default(T);
		}
	}
}

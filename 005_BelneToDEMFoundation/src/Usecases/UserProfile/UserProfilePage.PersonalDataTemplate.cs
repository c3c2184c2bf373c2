/*
 * Builds the data template for the personal-data section of the user profile page. Each instance
 * is a vertical stack of two rows, date of birth then gender, and each row is followed by a gray
 * separator box. Every row pairs a translated caption label with a value label that is data-bound.
 * Styles and colors are looked up in App.Resources, and captions come from App.Translation.
 */
using BelneTo.DEM.Core.Pages;
using ImageCircle.Forms.Plugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
    public partial class UserProfilePage : UsecaseContentPage
    {
        #region Data Template

        /// <summary>
        /// Returns a template rather than views, so the caller decides when and how often the
        /// layout is created.
        /// </summary>
        DataTemplate LoadPersonalDataTemplate()
        {
            // The factory runs once per template instance, so each instance gets its own labels
            // and bindings.
            return new DataTemplate(() =>
            {
                // The value label is created before the layout so its binding can be attached
                // before it is placed in the row.
                var dateOfBirthLabel = new Label{ Style = (Style)App.Resources["TitleLabel"],
                                                  VerticalOptions = LayoutOptions.FillAndExpand};
                // The path is resolved against the BindingContext that the created view inherits,
                // so that object must expose App.Session.User.
                dateOfBirthLabel.SetBinding(Label.TextProperty, "App.Session.User.DateOfBirth");

                var genderLabel = new Label{ Style = (Style)App.Resources["TitleLabel"],
                                             VerticalOptions = LayoutOptions.FillAndExpand};
                genderLabel.SetBinding(Label.TextProperty, "App.Session.User.Gender");

                // Spacing 0 keeps each separator box directly under its row.
                return new StackLayout()
                {
                    Spacing = 0, Padding = new Thickness(0),
                    Children =
                    {
                        new StackLayout()
                        {
                            // HeightRequest 50 fixes the row height, and the 20-unit side margins
                            // match the separator boxes.
                            Margin = new Thickness(20, 0, 20,0), Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.FillAndExpand,HorizontalOptions =  LayoutOptions.FillAndExpand, MinimumHeightRequest = 50, HeightRequest = 50,
                            Children =
                            {
                                //DateOfBirth
                                new Label{Text = App.Translation["foundation_date_of_birth"], Style = (Style)App.Resources["ValueLabel"]},
                                dateOfBirthLabel
                            }
                        },
                        //Box
                        new BoxView{ Style = (Style)App.Resources["DisplayValueBox"], Margin = new Thickness(20, 0, 20,0),  Color = (Color)App.Resources["DarkGray"]},
                        
                        //gender
                        new StackLayout()
                        {
                            Orientation = StackOrientation.Vertical, Margin = new Thickness(20, 0, 20,0), VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions =  LayoutOptions.FillAndExpand, MinimumHeightRequest = 50, HeightRequest = 50,
                            Children =
                            {    
                                new Label{ Text = App.Translation["foundation_gender"], Style = (Style)App.Resources["ValueLabel"]},
                                genderLabel
                            }
                        },    
                        //Box
                        new BoxView{ Style = (Style)App.Resources["DisplayValueBox"], Margin = new Thickness(20, 0, 20,0),  Color = (Color)App.Resources["DarkGray"]}
                    }
                };
            });
        }

        #endregion
    }
}

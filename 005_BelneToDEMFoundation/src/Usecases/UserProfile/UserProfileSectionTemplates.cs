/*
 * Builds the profile page's section contents in code. Each nested template class holds the page as
 * root, and its LoadDataTemplate returns a view in one of three ways: from a template the page
 * loads, from a page loader directly, or by assembling entries and a button row.
 * CreateFieldSection and CreateEntryText are the shared helpers. Each entry is bound to a path on
 * its binding context and gets a translated placeholder; each button row gets a command path.
 */
using BelneTo.DEM.Components.Controls;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
    public partial class UserProfilePage
    {
        // The section contents of the profile page; each builds a fresh view every time its
        // section opens.

        private sealed class PersonalDataTemplate
        {
            /// <summary>
            /// Must be set before LoadDataTemplate is called, since every loader here dereferences
            /// it.
            /// </summary>
            internal UserProfilePage root;

            /// <summary>
            /// The page's loader returns a template, and CreateContent builds a new view from it on
            /// each call.
            /// </summary>
            internal object LoadDataTemplate() => root.LoadPersonalDataTemplate().CreateContent();
        }

        private sealed class ResidentialAddressTemplate
        {
            internal UserProfilePage root;

            /// <summary>
            /// Unlike the personal data section, the loader's result is returned as it is, without
            /// CreateContent.
            /// </summary>
            internal object LoadDataTemplate() => root.LoadResidentialAddressTemplate();
        }

        private sealed class ContactAddressTemplate
        {
            internal UserProfilePage root;

            internal object LoadDataTemplate()
            {
                // Entries and the save row sit side by side. Their two-way bindings write edits
                // back into Address on the binding context, for SaveAddressCommand to use.
                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(20, 0, 20, 0),
                    Padding = new Thickness(0),
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        root.CreateEntryText("Address.Locality", BindingMode.TwoWay, "foundation_municipality"),
                        root.CreateEntryText("Address.Locality", BindingMode.TwoWay, "foundation_place"),
                        root.CreateEntryText("Address.Street", BindingMode.TwoWay, "foundation_street"),
                        root.CreateEntryText("Address.StreetNumber", BindingMode.TwoWay, "foundation_street_number"),
                        root.CreateEntryText("Address.Apartment", BindingMode.TwoWay, "foundation_appartment_number"),
                        root.CreateButtonRow("($!foundation_save_changes)", "SaveAddressCommand")
                    }
                };
            }
        }

        private sealed class PhoneNumbersTemplate
        {
            internal UserProfilePage root;

            /// <summary>
            /// The phone number is bound one-way, so typing in the entry does not write back to the
            /// session user.
            /// </summary>
            internal object LoadDataTemplate() => root.CreateFieldSection("App.Session.User.PhoneNumber", "foundation_phone_number", "SavePhoneNumberCommand");
        }

        private sealed class EmailTemplate
        {
            internal UserProfilePage root;

            internal object LoadDataTemplate() => root.CreateFieldSection("App.Session.User.Email", "foundation_email_address", "ChangeEmailCommand");
        }

        private sealed class UserInformationTemplate
        {
            internal UserProfilePage root;

            internal object LoadDataTemplate() => root.CreateCredentialsTemplate().CreateContent();
        }

        private sealed partial class AddAuthorizedPersonTemplate
        {
            internal UserProfilePage root;

            /// <summary>
            /// Builds a new one-element array holding root each time it is read.
            /// </summary>
            private object[] parentValues => new object[] { root };
        }

        /// <summary>
        /// One read-only field of the session user with its save button under it.
        /// </summary>
        private View CreateFieldSection(string displayPath, string placeholderKey, string commandPath)
        {
            // Same margins, padding and fill as the address section, but stacked vertically, with
            // the entry above its button row.
            return new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(20, 0, 20, 0),
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    CreateEntryText(displayPath, BindingMode.OneWay, placeholderKey),
                    CreateButtonRow("($!foundation_save_changes)", commandPath)
                }
            };
        }

        private EntryText CreateEntryText(string displayPath, BindingMode mode, string placeholderKey)
        {
            var entry = new EntryText
            {
                ErrorText = "",
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The mode comes from the caller: OneWay for the single-field sections, TwoWay for the
            // address fields.
            entry.SetBinding(EntryText.DisplayTextProperty, displayPath, mode);
            // The binding path is the string Translate returns for the key, not the key itself.
            entry.SetBinding(EntryText.PlaceholderProperty, Translate(placeholderKey));
            return entry;
        }
    }
}

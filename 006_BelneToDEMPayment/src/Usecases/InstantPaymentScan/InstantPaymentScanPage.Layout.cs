/*
 * Builds this page's layout in code and binds each control to the binding context: a title view, a
 * hidden account bar, an account picker, creditor and payment fields, and buttons whose visibility
 * follows IsTemplate.
 */
using BelneTo.DEM.Components.Behaviors;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Payment.Components;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using InputKitCheckBox = Plugin.InputKit.Shared.Controls.CheckBox;

namespace BelneTo.DEM.Payment.Usecases.InstantPaymentScan
{
    public partial class InstantPaymentScanPage : BelneTo.DEM.Core.Pages.UsecaseContentPage
    {
        // The named elements that InitializeComponent builds and registers.
        private StackLayout selectedAccount, accountSelector;
        private ScrollView fieldsScrollView;
        private Label CreditorLabel, DetailsLabel;
        private EntryText TemplateName, CreditorNameEntry, ModelEntry, ReferenceEntry, PaymentDescriptionEntry;
        private EntryNumber CreditorAccountNumberEntry;
        /// <summary>
        /// Attached to CreditorAccountNumberEntry and registered by name separately, since it is
        /// not an Element.
        /// </summary>
        private AccountNumberFormatterBehavior accountNumberFormatterBehavior;
        private EntryAmount entryAmount;
        private EntryCombobox entryCode;
        private Button SavePaymentButton;

        /// <summary>
        /// Resource checks the page's own resources before the application's; named elements keep
        /// any existing StyleId.
        /// </summary>
        private void InitializeComponent()
        {
            object Resource(string key) =>
                Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

            BindingBase Translate(string key) =>
                ((IMarkupExtension<BindingBase>)new TranslateExtension { Value = key }).ProvideValue(null);

            StackLayout FormField(View field) => new StackLayout
            {
                Margin = (Thickness)Resource("StandardFormFieldThickness"),
                Children = { field }
            };

            StackLayout SectionSeparator() => new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0),
                Spacing = 0,
                Margin = new Thickness(10, 0, 10, 30),
                Children =
                {
                    new BoxView
                    {
                        Color = (Color)Resource("LightBlue"),
                        HeightRequest = 2,
                        WidthRequest = 20,
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.Fill,
                        Margin = new Thickness(0, 0, 0, 0)
                    },
                    new BoxView
                    {
                        Color = (Color)Resource("LightBlue"),
                        HeightRequest = 1,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Fill,
                        Margin = new Thickness(0, 0, 0, 0)
                    }
                }
            };

            // Title view
            var titleLabel = new Label { Style = (Style)Resource("PageTitleStyle") };
            titleLabel.SetBinding(Label.TextProperty, "PageTitle");

            var subtitleLabel = new Label
            {
                TextColor = (Color)Resource("LightBlue"),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            subtitleLabel.SetBinding(Label.TextProperty, "InitiateStepSubtitileText");

            var credenceInfoStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = (Color)Resource("EdgeBlue"),
                Padding = new Thickness(0),
                Spacing = 0,
                Margin = (Thickness)Resource("NavigationLeftMargin"),
                Children = { titleLabel, subtitleLabel }
            };
            NavigationPage.SetTitleView(this, credenceInfoStackLayout);

            // Selected account bar
            var accountPickerFromLabel = new Label
            {
                TextColor = (Color)Resource("WhiteColor"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            accountPickerFromLabel.SetBinding(Label.TextProperty, Translate("($!payment_account_picker_from)"));

            var debtorAccountLabel = new Label
            {
                TextColor = (Color)Resource("WhiteColor"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            debtorAccountLabel.SetBinding(Label.TextProperty, "PaymentData.DebtorAccount.AccountNumber");

            selectedAccount = new StackLayout
            {
                IsVisible = false,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)Resource("LightBlue"),
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 60,
                MinimumHeightRequest = 60,
                Padding = new Thickness(10, 0, 10, 0),
                Spacing = 0,
                Children = { accountPickerFromLabel, debtorAccountLabel }
            };

            // Account selector
            var accountPicker = new AccountPicker();
            accountPicker.SetBinding(AccountPicker.SelectedAccountFromProperty, "PaymentData.DebtorAccount.AccountNumber");

            accountSelector = new StackLayout
            {
                Padding = new Thickness(-5),
                BackgroundColor = (Color)Resource("EdgeBlue"),
                Margin = new Thickness(0, 0, 0, 35),
                Children = { accountPicker }
            };

            // Template name
            TemplateName = new EntryText();
            TemplateName.SetBinding(VisualElement.IsVisibleProperty, "IsTemplate");
            TemplateName.SetBinding(EntryText.PlaceholderProperty, Translate("payment_template_name"));
            TemplateName.SetBinding(EntryText.DisplayTextProperty, "Template.Name", BindingMode.TwoWay);
            TemplateName.SetBinding(EntryText.ErrorTextProperty, "ValidationData[NewTemplateName].StringValue");

            // Creditor section
            CreditorLabel = new Label
            {
                Style = (Style)Resource("SectionHeader"),
                Margin = new Thickness(10, 35, 10, 10)
            };
            CreditorLabel.SetBinding(Label.TextProperty, Translate("($!payment_creditor)"));

            CreditorNameEntry = new EntryText { IsEnabled = false };
            CreditorNameEntry.SetBinding(EntryText.PlaceholderProperty, Translate("payment_creditor_name"));
            CreditorNameEntry.SetBinding(EntryText.DisplayTextProperty, "PaymentData.CreditorName", BindingMode.TwoWay);
            CreditorNameEntry.SetBinding(EntryText.PopupActionProperty, "PopUpTemplatesBeneficiaries");
            CreditorNameEntry.SetBinding(EntryText.ErrorTextProperty, "ValidationData[CreditorName].StringValue");

            accountNumberFormatterBehavior = new AccountNumberFormatterBehavior();
            CreditorAccountNumberEntry = new EntryNumber { IsEnabled = false };
            CreditorAccountNumberEntry.SetBinding(EntryNumber.PlaceholderProperty, Translate("payment_creditor_account"));
            CreditorAccountNumberEntry.SetBinding(EntryNumber.DisplayTextProperty, "PaymentData.CreditorAccount.AccountNumber", BindingMode.TwoWay);
            CreditorAccountNumberEntry.SetBinding(EntryNumber.ErrorTextProperty, "ValidationData[CreditorAccountAccountNumber].StringValue");
            CreditorAccountNumberEntry.Behaviors.Add(accountNumberFormatterBehavior);

            ModelEntry = new EntryText { IsEnabled = false };
            ModelEntry.SetBinding(EntryText.PlaceholderProperty, Translate("payment_model"));
            ModelEntry.SetBinding(EntryText.DisplayTextProperty, "PaymentData.CreditorReferenceModel", BindingMode.TwoWay);
            ModelEntry.SetBinding(EntryText.ErrorTextProperty, "ValidationData[CreditorReferenceModel].StringValue");

            ReferenceEntry = new EntryText { IsEnabled = false };
            ReferenceEntry.SetBinding(EntryText.PlaceholderProperty, Translate("payment_reference"));
            ReferenceEntry.SetBinding(EntryText.DisplayTextProperty, "PaymentData.CreditorReference", BindingMode.TwoWay);
            ReferenceEntry.SetBinding(EntryText.ErrorTextProperty, "ValidationData[CreditorReference].StringValue");

            // Details section
            DetailsLabel = new Label
            {
                Style = (Style)Resource("SectionHeader"),
                Margin = new Thickness(10, 40, 10, 10)
            };
            DetailsLabel.SetBinding(Label.TextProperty, Translate("($!payment_details)"));

            entryAmount = new EntryAmount();
            entryAmount.SetBinding(EntryAmount.PlaceholderProperty, Translate("payment_amount"));
            entryAmount.IsEnabled = false;
            entryAmount.SetBinding(EntryAmount.ValueProperty, "PaymentData.InstructedAmount.Amount", BindingMode.TwoWay);
            entryAmount.SetBinding(EntryAmount.ItemsSourceProperty, "AmountCurrencyList");
            entryAmount.SetBinding(EntryAmount.SelectedItemProperty, "PaymentData.InstructedAmount.Code", BindingMode.TwoWay);
            entryAmount.SetBinding(EntryAmount.ErrorTextProperty, "ValidationData[InstructedAmount].StringValue");

            entryCode = new EntryCombobox();
            entryCode.SetBinding(EntryCombobox.PlaceholderProperty, Translate("payment_purpose_code"));
            entryCode.SetBinding(EntryCombobox.ItemsSourceProperty, "PaymentCodeList");
            entryCode.SetBinding(EntryCombobox.SelectedItemProperty, "PaymentData.PurposeCode", BindingMode.TwoWay);
            entryCode.SetBinding(EntryCombobox.ErrorTextProperty, "ValidationData[PurposeCodeCode].StringValue");

            PaymentDescriptionEntry = new EntryText();
            PaymentDescriptionEntry.SetBinding(EntryText.PlaceholderProperty, Translate("core_payment_description"));
            PaymentDescriptionEntry.SetBinding(EntryText.DisplayTextProperty, "PaymentData.PaymentDescription", BindingMode.TwoWay);
            PaymentDescriptionEntry.SetBinding(EntryText.ErrorTextProperty, "ValidationData[PaymentDescription].StringValue");

            var valueDateEntry = new EntryDate();
            valueDateEntry.SetBinding(EntryDate.PlaceholderProperty, Translate("payment_value_date"));
            valueDateEntry.SetBinding(EntryDate.DateProperty, "PaymentData.ValueDate", BindingMode.TwoWay);
            valueDateEntry.SetBinding(EntryDate.MinimumDateProperty, "TodayDate");
            valueDateEntry.SetBinding(EntryDate.ErrorTextProperty, "ValidationData[ValueDate].StringValue");

            var urgentCheckBox = new EntryCheckBox { Type = InputKitCheckBox.CheckType.Check };
            urgentCheckBox.SetBinding(InputKitCheckBox.TextProperty, Translate("payment_urgent"));
            urgentCheckBox.SetBinding(InputKitCheckBox.IsCheckedProperty, "PaymentData.Urgent", BindingMode.TwoWay);

            var reserveFundsCheckBox = new EntryCheckBox { Type = InputKitCheckBox.CheckType.Check };
            reserveFundsCheckBox.SetBinding(InputKitCheckBox.TextProperty, Translate("payment_funds"));
            reserveFundsCheckBox.SetBinding(InputKitCheckBox.IsCheckedProperty, "PaymentData.ReserveFunds", BindingMode.TwoWay);

            SavePaymentButton = new Button
            {
                Style = (Style)Resource("RoundButton"),
                Margin = new Thickness(20, 20, 20, 20)
            };
            SavePaymentButton.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsTemplate", converter: (IValueConverter)Resource("NegateBooleanConverter")));
            SavePaymentButton.SetBinding(Button.TextProperty, Translate("($!payment_save_paymnet_as_draft)"));
            SavePaymentButton.SetBinding(Button.CommandProperty, "SavePaymentAsDraftCommand");

            var generalFormStack = new StackLayout
            {
                Padding = new Thickness(5),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    CreditorLabel,
                    SectionSeparator(),
                    FormField(CreditorNameEntry),
                    FormField(CreditorAccountNumberEntry),
                    FormField(ModelEntry),
                    FormField(ReferenceEntry),
                    DetailsLabel,
                    SectionSeparator(),
                    FormField(entryAmount),
                    FormField(entryCode),
                    FormField(PaymentDescriptionEntry),
                    FormField(valueDateEntry),
                    new StackLayout { Margin = new Thickness(10, 0), Children = { urgentCheckBox } },
                    new StackLayout { Margin = new Thickness(10, 0), Children = { reserveFundsCheckBox } },
                    SavePaymentButton
                }
            };

            // Navigation buttons
            var parentPageNavigationBtns = new NavigationButtons { VerticalOptions = LayoutOptions.End };
            parentPageNavigationBtns.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsTemplate", converter: (IValueConverter)Resource("NegateBooleanConverter")));
            parentPageNavigationBtns.SetBinding(NavigationButtons.LeftTextProperty, Translate("core_cancel"));
            parentPageNavigationBtns.SetBinding(NavigationButtons.LeftCommandProperty, "GoToParentPageCommand");
            parentPageNavigationBtns.SetValue(NavigationButtons.LeftParameterProperty, "Main");
            parentPageNavigationBtns.SetBinding(NavigationButtons.RightTextProperty, Translate("core_continue"));
            parentPageNavigationBtns.SetBinding(NavigationButtons.RightCommandProperty, "NextPageCommand");

            var templateNavigationBtns = new NavigationButtons { VerticalOptions = LayoutOptions.End };
            templateNavigationBtns.SetBinding(VisualElement.IsVisibleProperty, "IsTemplate");
            templateNavigationBtns.SetValue(NavigationButtons.LeftButtonVisibleProperty, false);
            templateNavigationBtns.SetBinding(NavigationButtons.RightTextProperty, Translate("payment_save_template"));
            templateNavigationBtns.SetBinding(NavigationButtons.RightCommandProperty, "SaveTemplateCommand");

            var parentStack = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    accountSelector,
                    FormField(TemplateName),
                    generalFormStack,
                    parentPageNavigationBtns,
                    templateNavigationBtns
                }
            };

            fieldsScrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0, 0),
                Orientation = ScrollOrientation.Vertical,
                Content = parentStack
            };

            var scrollStacks = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { selectedAccount, fieldsScrollView }
            };

            // Named elements
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            var namedElements = new (string Name, Element Element)[]
            {
                ("selectedAccount", selectedAccount),
                ("fieldsScrollView", fieldsScrollView),
                ("accountSelector", accountSelector),
                ("TemplateName", TemplateName),
                ("CreditorLabel", CreditorLabel),
                ("CreditorNameEntry", CreditorNameEntry),
                ("CreditorAccountNumberEntry", CreditorAccountNumberEntry),
                ("ModelEntry", ModelEntry),
                ("ReferenceEntry", ReferenceEntry),
                ("DetailsLabel", DetailsLabel),
                ("entryAmount", entryAmount),
                ("entryCode", entryCode),
                ("PaymentDescriptionEntry", PaymentDescriptionEntry),
                ("SavePaymentButton", SavePaymentButton)
            };
            foreach (var named in namedElements)
            {
                nameScope.RegisterName(named.Name, named.Element);
                if (named.Element.StyleId == null)
                    named.Element.StyleId = named.Name;
            }
            nameScope.RegisterName("accountNumberFormatterBehavior", accountNumberFormatterBehavior);

            Content = scrollStacks;
        }
    }
}

/*
 * Builds the standard payment entry page in code. InitializeComponent creates the named controls
 * and registers them in a name scope. It then assembles a title view, a hidden debtor-account bar
 * and a scrolling form whose controls bind to properties of the binding context. The helpers below
 * read resources, translated bindings and configuration flags. The IsTemplate binding chooses
 * between the template name field with its save button and the draft button with the
 * cancel/continue buttons.
 */
using BelneTo.DEM.Components.Behaviors;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Payment.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.StandardPayment
{
    public partial class StandardPaymentInitiatePage : UsecaseContentPage
    {
        // The named elements that InitializeComponent builds and registers.
        private StackLayout selectedAccount, accountSelector;
        private ScrollView fieldsScrollView;
        private Label CreditorLabel, DetailsLabel;
        private EntryText TemplateName, DebtorNameEntry, CreditorNameEntry, CreditorAccountNumberEntryWithText, ModelEntry, ReferenceEntry, PaymentDescriptionEntry;
        /// <summary>
        /// Both this and CreditorAccountNumberEntryWithText bind
        /// PaymentData.CreditorAccount.AccountNumber, and configuration values set which is
        /// visible; only this one carries accountNumberFormatterBehavior.
        /// </summary>
        private EntryNumber CreditorAccountNumberEntry;
        private AccountNumberFormatterBehavior accountNumberFormatterBehavior;
        private EntryAmount entryAmount;
        private EntryCombobox entryCode;
        private Button SavePaymentButton;

        /// <summary>
        /// The controls are created before registration, so the name scope holds the same instances
        /// that are later configured and placed in the layout.
        /// </summary>
        private void InitializeComponent()
        {
            selectedAccount = new StackLayout();
            fieldsScrollView = new ScrollView();
            accountSelector = new StackLayout();
            TemplateName = new EntryText();
            DebtorNameEntry = new EntryText();
            CreditorLabel = new Label();
            CreditorNameEntry = new EntryText();
            CreditorAccountNumberEntryWithText = new EntryText();
            CreditorAccountNumberEntry = new EntryNumber();
            accountNumberFormatterBehavior = new AccountNumberFormatterBehavior();
            ModelEntry = new EntryText();
            ReferenceEntry = new EntryText();
            DetailsLabel = new Label();
            entryAmount = new EntryAmount();
            entryCode = new EntryCombobox();
            PaymentDescriptionEntry = new EntryText();
            SavePaymentButton = new Button();

            var nameScope = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            RegisterNamedElement(nameScope, "selectedAccount", selectedAccount);
            RegisterNamedElement(nameScope, "fieldsScrollView", fieldsScrollView);
            RegisterNamedElement(nameScope, "accountSelector", accountSelector);
            RegisterNamedElement(nameScope, "TemplateName", TemplateName);
            RegisterNamedElement(nameScope, "DebtorNameEntry", DebtorNameEntry);
            RegisterNamedElement(nameScope, "CreditorLabel", CreditorLabel);
            RegisterNamedElement(nameScope, "CreditorNameEntry", CreditorNameEntry);
            RegisterNamedElement(nameScope, "CreditorAccountNumberEntryWithText", CreditorAccountNumberEntryWithText);
            RegisterNamedElement(nameScope, "CreditorAccountNumberEntry", CreditorAccountNumberEntry);
            RegisterNamedElement(nameScope, "accountNumberFormatterBehavior", accountNumberFormatterBehavior);
            RegisterNamedElement(nameScope, "ModelEntry", ModelEntry);
            RegisterNamedElement(nameScope, "ReferenceEntry", ReferenceEntry);
            RegisterNamedElement(nameScope, "DetailsLabel", DetailsLabel);
            RegisterNamedElement(nameScope, "entryAmount", entryAmount);
            RegisterNamedElement(nameScope, "entryCode", entryCode);
            RegisterNamedElement(nameScope, "PaymentDescriptionEntry", PaymentDescriptionEntry);
            RegisterNamedElement(nameScope, "SavePaymentButton", SavePaymentButton);

            // Navigation bar title
            var titleView = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = GetStaticResource<Color>("EdgeBlue"),
                Padding = new Thickness(0),
                Spacing = 0,
                Margin = GetStaticResource<Thickness>("NavigationLeftMargin")
            };
            var pageTitleLabel = new Label();
            pageTitleLabel.SetBinding(Label.TextProperty, new Binding("PageTitle"));
            pageTitleLabel.Style = GetStaticResource<Style>("PageTitleStyle");
            titleView.Children.Add(pageTitleLabel);
            var subtitleLabel = new Label();
            subtitleLabel.SetBinding(Label.TextProperty, new Binding("InitiateStepSubtitileText"));
            subtitleLabel.TextColor = GetStaticResource<Color>("LightBlue");
            subtitleLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            titleView.Children.Add(subtitleLabel);
            NavigationPage.SetTitleView(this, titleView);

            var pageLayout = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };

            // Selected debtor account bar
            selectedAccount.IsVisible = false;
            selectedAccount.VerticalOptions = LayoutOptions.FillAndExpand;
            selectedAccount.BackgroundColor = GetStaticResource<Color>("LightBlue");
            selectedAccount.Orientation = StackOrientation.Horizontal;
            selectedAccount.HeightRequest = 60;
            selectedAccount.MinimumHeightRequest = 60;
            selectedAccount.Padding = new Thickness(10, 0, 10, 0);
            selectedAccount.Spacing = 0;
            var accountFromLabel = new Label();
            accountFromLabel.SetBinding(Label.TextProperty, TranslateBinding("($!payment_account_picker_from)"));
            accountFromLabel.TextColor = GetStaticResource<Color>("WhiteColor");
            accountFromLabel.VerticalTextAlignment = TextAlignment.Center;
            accountFromLabel.HorizontalTextAlignment = TextAlignment.Center;
            accountFromLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
            accountFromLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            accountFromLabel.LineBreakMode = LineBreakMode.TailTruncation;
            accountFromLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            selectedAccount.Children.Add(accountFromLabel);
            var debtorAccountNumberLabel = new Label();
            debtorAccountNumberLabel.SetBinding(Label.TextProperty, new Binding("PaymentData.DebtorAccount.AccountNumber"));
            debtorAccountNumberLabel.TextColor = GetStaticResource<Color>("WhiteColor");
            debtorAccountNumberLabel.VerticalTextAlignment = TextAlignment.Center;
            debtorAccountNumberLabel.HorizontalTextAlignment = TextAlignment.Center;
            debtorAccountNumberLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
            debtorAccountNumberLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            debtorAccountNumberLabel.LineBreakMode = LineBreakMode.TailTruncation;
            debtorAccountNumberLabel.FontAttributes = FontAttributes.Bold;
            debtorAccountNumberLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            selectedAccount.Children.Add(debtorAccountNumberLabel);
            pageLayout.Children.Add(selectedAccount);

            fieldsScrollView.VerticalOptions = LayoutOptions.FillAndExpand;
            fieldsScrollView.Margin = new Thickness(0, 0, 0, 0);
            fieldsScrollView.Orientation = ScrollOrientation.Vertical;

            var scrollContent = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Debtor account picker
            accountSelector.Padding = new Thickness(-5);
            accountSelector.BackgroundColor = GetStaticResource<Color>("EdgeBlue");
            accountSelector.Margin = new Thickness(0, 0, 0, 35);
            var accountPicker = new AccountPicker();
            accountPicker.SetBinding(AccountPicker.SelectedAccountFromProperty, new Binding("PaymentData.DebtorAccount.AccountNumber"));
            accountSelector.Children.Add(accountPicker);
            scrollContent.Children.Add(accountSelector);

            // Template name
            var templateNameLayout = CreateFieldLayout();
            TemplateName.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTemplate"));
            TemplateName.SetBinding(EntryText.PlaceholderProperty, TranslateBinding("payment_template_name"));
            TemplateName.SetBinding(EntryText.DisplayTextProperty, new Binding("Template.Name", BindingMode.TwoWay));
            TemplateName.SetBinding(EntryText.ErrorTextProperty, new Binding("ValidationData[NewTemplateName].StringValue"));
            templateNameLayout.Children.Add(TemplateName);
            scrollContent.Children.Add(templateNameLayout);

            var fieldsLayout = new StackLayout
            {
                Padding = new Thickness(5),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Debtor
            var debtorNameLayout = CreateFieldLayout();
            DebtorNameEntry.SetBinding(EntryText.PlaceholderProperty, TranslateBinding("payment_debtor_name"));
            DebtorNameEntry.SetBinding(EntryText.DisplayTextProperty, new Binding("PaymentData.DebtorName", BindingMode.TwoWay));
            DebtorNameEntry.SetBinding(EntryText.ErrorTextProperty, new Binding("ValidationData[DebtorName].StringValue"));
            debtorNameLayout.Children.Add(DebtorNameEntry);
            fieldsLayout.Children.Add(debtorNameLayout);

            // Creditor section
            CreditorLabel.Style = GetStaticResource<Style>("SectionHeader");
            CreditorLabel.SetBinding(Label.TextProperty, TranslateBinding("($!payment_creditor)"));
            CreditorLabel.Margin = new Thickness(10);
            fieldsLayout.Children.Add(CreditorLabel);
            fieldsLayout.Children.Add(CreateSectionSeparator());

            var creditorNameLayout = CreateFieldLayout();
            CreditorNameEntry.SetBinding(EntryText.PlaceholderProperty, TranslateBinding("payment_creditor_name"));
            CreditorNameEntry.SetBinding(EntryText.DisplayTextProperty, new Binding("PaymentData.CreditorName", BindingMode.TwoWay));
            CreditorNameEntry.SetBinding(EntryText.PopupActionProperty, new Binding("PopUpTemplatesBeneficiaries"));
            CreditorNameEntry.SetValue(EntryText.IconInBoxProperty, BelneTo.DEM.Core.AllIcons.Physician);
            CreditorNameEntry.SetBinding(EntryText.ErrorTextProperty, new Binding("ValidationData[CreditorName].StringValue"));
            creditorNameLayout.Children.Add(CreditorNameEntry);
            fieldsLayout.Children.Add(creditorNameLayout);

            var creditorAccountLayout = CreateFieldLayout();
            CreditorAccountNumberEntryWithText.IsVisible = ConfigurationValue("FactoryConfig_StandardPayment_ShowCreditorAccountNumberEntryWithText");
            CreditorAccountNumberEntryWithText.SetBinding(EntryText.PlaceholderProperty, TranslateBinding("payment_creditor_account"));
            CreditorAccountNumberEntryWithText.SetBinding(EntryText.DisplayTextProperty, new Binding("PaymentData.CreditorAccount.AccountNumber", BindingMode.TwoWay));
            CreditorAccountNumberEntryWithText.SetBinding(EntryText.ErrorTextProperty, new Binding("ValidationData[CreditorAccountAccountNumber].StringValue"));
            creditorAccountLayout.Children.Add(CreditorAccountNumberEntryWithText);
            CreditorAccountNumberEntry.IsVisible = ConfigurationValue("FactoryConfig_StandardPayment_ShowCreditorAccountNumberEntryOnlyNumbers");
            CreditorAccountNumberEntry.SetBinding(EntryNumber.PlaceholderProperty, TranslateBinding("payment_creditor_account"));
            CreditorAccountNumberEntry.SetBinding(EntryNumber.DisplayTextProperty, new Binding("PaymentData.CreditorAccount.AccountNumber", BindingMode.TwoWay));
            CreditorAccountNumberEntry.SetBinding(EntryNumber.ErrorTextProperty, new Binding("ValidationData[CreditorAccountAccountNumber].StringValue"));
            CreditorAccountNumberEntry.Behaviors.Add(accountNumberFormatterBehavior);
            creditorAccountLayout.Children.Add(CreditorAccountNumberEntry);
            fieldsLayout.Children.Add(creditorAccountLayout);

            var modelLayout = CreateFieldLayout();
            ModelEntry.SetBinding(EntryText.PlaceholderProperty, TranslateBinding("payment_model"));
            ModelEntry.SetBinding(EntryText.DisplayTextProperty, new Binding("PaymentData.CreditorReferenceModel", BindingMode.TwoWay));
            ModelEntry.SetBinding(EntryText.ErrorTextProperty, new Binding("ValidationData[CreditorReferenceModel].StringValue"));
            modelLayout.Children.Add(ModelEntry);
            fieldsLayout.Children.Add(modelLayout);

            var referenceLayout = CreateFieldLayout();
            ReferenceEntry.SetBinding(EntryText.PlaceholderProperty, TranslateBinding("payment_reference"));
            ReferenceEntry.SetBinding(EntryText.DisplayTextProperty, new Binding("PaymentData.CreditorReference", BindingMode.TwoWay));
            ReferenceEntry.SetBinding(EntryText.ErrorTextProperty, new Binding("ValidationData[CreditorReference].StringValue"));
            referenceLayout.Children.Add(ReferenceEntry);
            fieldsLayout.Children.Add(referenceLayout);

            // Details section
            DetailsLabel.Style = GetStaticResource<Style>("SectionHeader");
            DetailsLabel.SetBinding(Label.TextProperty, TranslateBinding("($!payment_details)"));
            DetailsLabel.Margin = new Thickness(10, 40, 10, 10);
            fieldsLayout.Children.Add(DetailsLabel);
            fieldsLayout.Children.Add(CreateSectionSeparator());

            var amountLayout = CreateFieldLayout();
            entryAmount.SetBinding(EntryAmount.PlaceholderProperty, TranslateBinding("payment_amount"));
            entryAmount.SetBinding(EntryAmount.ValueProperty, new Binding("PaymentData.InstructedAmount.Amount", BindingMode.TwoWay));
            entryAmount.SetBinding(EntryAmount.ItemsSourceProperty, new Binding("AmountCurrencyList"));
            entryAmount.SetBinding(EntryAmount.SelectedItemProperty, new Binding("PaymentData.InstructedAmount.Code", BindingMode.TwoWay));
            entryAmount.SetBinding(EntryAmount.ErrorTextProperty, new Binding("ValidationData[InstructedAmount].StringValue"));
            amountLayout.Children.Add(entryAmount);
            fieldsLayout.Children.Add(amountLayout);

            var purposeCodeLayout = CreateFieldLayout();
            entryCode.SetBinding(EntryCombobox.PlaceholderProperty, TranslateBinding("payment_purpose_code"));
            entryCode.SetBinding(EntryCombobox.ItemsSourceProperty, new Binding("PaymentCodeList"));
            entryCode.SetBinding(EntryCombobox.SelectedItemProperty, new Binding("PaymentData.PurposeCode", BindingMode.TwoWay));
            entryCode.SetBinding(EntryCombobox.ErrorTextProperty, new Binding("ValidationData[PurposeCodeCode].StringValue"));
            purposeCodeLayout.Children.Add(entryCode);
            fieldsLayout.Children.Add(purposeCodeLayout);

            var descriptionLayout = CreateFieldLayout();
            PaymentDescriptionEntry.SetBinding(EntryText.PlaceholderProperty, TranslateBinding("core_payment_description"));
            PaymentDescriptionEntry.SetBinding(EntryText.DisplayTextProperty, new Binding("PaymentData.PaymentDescription", BindingMode.TwoWay));
            PaymentDescriptionEntry.SetBinding(EntryText.ErrorTextProperty, new Binding("ValidationData[PaymentDescription].StringValue"));
            descriptionLayout.Children.Add(PaymentDescriptionEntry);
            fieldsLayout.Children.Add(descriptionLayout);

            var valueDateLayout = CreateFieldLayout();
            var valueDateEntry = new EntryDate();
            valueDateEntry.SetBinding(EntryDate.PlaceholderProperty, TranslateBinding("payment_value_date"));
            valueDateEntry.SetBinding(EntryDate.DateProperty, new Binding("PaymentData.ValueDate", BindingMode.TwoWay));
            valueDateEntry.SetBinding(EntryDate.MinimumDateProperty, new Binding("TodayDate"));
            valueDateEntry.SetBinding(EntryDate.ErrorTextProperty, new Binding("ValidationData[ValueDate].StringValue"));
            valueDateLayout.Children.Add(valueDateEntry);
            fieldsLayout.Children.Add(valueDateLayout);

            var urgentLayout = CreateFieldLayout();
            var urgentCheckBox = new EntryCheckBox();
            urgentCheckBox.SetBinding(Plugin.InputKit.Shared.Controls.CheckBox.TextProperty, TranslateBinding("payment_urgent"));
            urgentCheckBox.Type = Plugin.InputKit.Shared.Controls.CheckBox.CheckType.Check;
            urgentCheckBox.SetBinding(Plugin.InputKit.Shared.Controls.CheckBox.IsCheckedProperty, new Binding("PaymentData.Urgent", BindingMode.TwoWay));
            urgentLayout.Children.Add(urgentCheckBox);
            fieldsLayout.Children.Add(urgentLayout);

            var reserveFundsLayout = new StackLayout();
            reserveFundsLayout.SetValue(AttachedProperties.VisibilityPolicyProperty, "StandardPaymentFundsReservationCheckbox");
            reserveFundsLayout.Margin = GetStaticResource<Thickness>("StandardFormFieldThickness");
            var reserveFundsCheckBox = new EntryCheckBox();
            reserveFundsCheckBox.SetBinding(Plugin.InputKit.Shared.Controls.CheckBox.TextProperty, TranslateBinding("payment_funds"));
            reserveFundsCheckBox.Type = Plugin.InputKit.Shared.Controls.CheckBox.CheckType.Check;
            reserveFundsCheckBox.SetBinding(Plugin.InputKit.Shared.Controls.CheckBox.IsCheckedProperty, new Binding("PaymentData.ReserveFunds", BindingMode.TwoWay));
            reserveFundsLayout.Children.Add(reserveFundsCheckBox);
            fieldsLayout.Children.Add(reserveFundsLayout);

            SavePaymentButton.Style = GetStaticResource<Style>("RoundButton");
            SavePaymentButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTemplate", converter: GetStaticResource<IValueConverter>("NegateBooleanConverter")));
            SavePaymentButton.Margin = new Thickness(20, 20, 20, 20);
            SavePaymentButton.SetBinding(Button.TextProperty, TranslateBinding("($!payment_save_paymnet_as_draft)"));
            SavePaymentButton.SetBinding(Button.CommandProperty, new Binding("SavePaymentAsDraftCommand"));
            fieldsLayout.Children.Add(SavePaymentButton);
            scrollContent.Children.Add(fieldsLayout);

            // Navigation buttons for a payment
            var paymentNavigationButtons = new NavigationButtons();
            paymentNavigationButtons.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTemplate", converter: GetStaticResource<IValueConverter>("NegateBooleanConverter")));
            paymentNavigationButtons.VerticalOptions = LayoutOptions.End;
            paymentNavigationButtons.SetBinding(NavigationButtons.LeftTextProperty, TranslateBinding("core_cancel"));
            paymentNavigationButtons.SetBinding(NavigationButtons.LeftCommandProperty, new Binding("GoToParentPageCommand"));
            paymentNavigationButtons.SetValue(NavigationButtons.LeftParameterProperty, "Main");
            paymentNavigationButtons.SetBinding(NavigationButtons.RightTextProperty, TranslateBinding("core_continue"));
            paymentNavigationButtons.SetBinding(NavigationButtons.RightCommandProperty, new Binding("NextPageCommand"));
            scrollContent.Children.Add(paymentNavigationButtons);

            // Navigation buttons for a template
            var templateNavigationButtons = new NavigationButtons();
            templateNavigationButtons.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTemplate"));
            templateNavigationButtons.VerticalOptions = LayoutOptions.End;
            templateNavigationButtons.SetValue(NavigationButtons.LeftButtonVisibleProperty, false);
            templateNavigationButtons.SetBinding(NavigationButtons.RightTextProperty, TranslateBinding("payment_save_template"));
            templateNavigationButtons.SetBinding(NavigationButtons.RightCommandProperty, new Binding("SaveTemplateCommand"));
            scrollContent.Children.Add(templateNavigationButtons);

            fieldsScrollView.Content = scrollContent;
            pageLayout.Children.Add(fieldsScrollView);
            Content = pageLayout;
        }

        private static void RegisterNamedElement(Xamarin.Forms.Internals.INameScope nameScope, string name, object element)
        {
            nameScope.RegisterName(name, element);
            // A StyleId that is already set is kept; objects that are not Element, such as the
            // behavior, are only registered.
            if (element is Element namedElement && namedElement.StyleId == null)
                namedElement.StyleId = name;
        }

        private StackLayout CreateFieldLayout()
        {
            return new StackLayout { Margin = GetStaticResource<Thickness>("StandardFormFieldThickness") };
        }

        private StackLayout CreateSectionSeparator()
        {
            var separator = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0),
                Spacing = 0,
                Margin = new Thickness(10, 0, 10, 30)
            };
            // A 20-wide, 2-high accent bar sits above the 1-high full-width line.
            separator.Children.Add(new BoxView
            {
                Color = GetStaticResource<Color>("LightBlue"),
                HeightRequest = 2,
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 0, 0, 0)
            });
            separator.Children.Add(new BoxView
            {
                Color = GetStaticResource<Color>("LightBlue"),
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 0, 0, 0)
            });
            return separator;
        }

        private T GetStaticResource<T>(string key)
        {
            // Page resources take precedence; if neither dictionary has the key, the application
            // indexer throws, and a value of another type fails the cast.
            if (Resources.TryGetValue(key, out var value))
                return (T)value;
            return (T)Application.Current.Resources[key];
        }

        private static BindingBase TranslateBinding(string key)
        {
            // No service provider is passed, so the extension must not need one.
            return ((IMarkupExtension<BindingBase>)new TranslateExtension { Value = key }).ProvideValue(null);
        }

        private static bool ConfigurationValue(string key)
        {
            // The cast fails unless the extension yields a bool.
            return (bool)((IMarkupExtension)new ConfigurationExtension { Value = key }).ProvideValue(null);
        }
    }
}

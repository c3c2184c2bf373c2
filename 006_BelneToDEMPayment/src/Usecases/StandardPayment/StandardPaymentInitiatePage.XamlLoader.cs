/*
 * Loads the page's XAML layout, then binds each named element to its matching field.
 */
using BelneTo.DEM.Components.Behaviors;
using BelneTo.DEM.Components.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.StandardPayment
{
    public partial class StandardPaymentInitiatePage
    {
        /// <summary>
        /// The lookups must follow LoadFromXaml, because the named elements exist only after the
        /// layout loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.LoadFromXaml(typeof(StandardPaymentInitiatePage));
            selectedAccount = this.FindByName<StackLayout>("selectedAccount");
            fieldsScrollView = this.FindByName<ScrollView>("fieldsScrollView");
            accountSelector = this.FindByName<StackLayout>("accountSelector");
            TemplateName = this.FindByName<EntryText>("TemplateName");
            DebtorNameEntry = this.FindByName<EntryText>("DebtorNameEntry");
            CreditorLabel = this.FindByName<Label>("CreditorLabel");
            CreditorNameEntry = this.FindByName<EntryText>("CreditorNameEntry");
            CreditorAccountNumberEntryWithText = this.FindByName<EntryText>("CreditorAccountNumberEntryWithText");
            CreditorAccountNumberEntry = this.FindByName<EntryNumber>("CreditorAccountNumberEntry");
            accountNumberFormatterBehavior = this.FindByName<AccountNumberFormatterBehavior>("accountNumberFormatterBehavior");
            ModelEntry = this.FindByName<EntryText>("ModelEntry");
            ReferenceEntry = this.FindByName<EntryText>("ReferenceEntry");
            DetailsLabel = this.FindByName<Label>("DetailsLabel");
            entryAmount = this.FindByName<EntryAmount>("entryAmount");
            entryCode = this.FindByName<EntryCombobox>("entryCode");
            PaymentDescriptionEntry = this.FindByName<EntryText>("PaymentDescriptionEntry");
            SavePaymentButton = this.FindByName<Button>("SavePaymentButton");
        }
    }
}

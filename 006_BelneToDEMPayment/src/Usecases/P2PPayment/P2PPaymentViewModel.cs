/*
 * Drives a three-step person-to-person payment wizard on top of a generic payment wizard base
 * class. It fills the source account list with current and credit card accounts and picks a
 * default debtor account. It loads device contacts, asking for permission only when the user opens
 * the contact picker. Tapping a contact copies its phone number or email into the beneficiary and
 * creditor fields of the shared PaymentData, then opens the initiate page. Before each step
 * forward it validates the payment and calculates the fee, and it builds the summary rows and the
 * menus shown after the transfer.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Payment.Usecases.P2PPayment
{
    /// <summary>
    /// View model for making a person to person payment
    /// </summary>
    public class P2PPaymentViewModel : PaymentWizardViewModel<P2PTransferObject, P2pTransfer, P2pTransfer>
    {
        /// <summary>
        /// Title of a page
        /// </summary>
        protected override String PageTitleKey { get { return "payment_p2p"; } }

        /// <summary>
        /// Type of the transfer
        /// </summary>
        protected override string Kind { get { return "p2p-transfer"; } }
        /// <summary>
        /// Constructor
        /// </summary>
        public P2PPaymentViewModel(IAccountService accountService, IP2PTransferService paymentService, IP2PTransferBasicValidate paymentValidationService, IConvertTransferObjectToApiClientModelService convertObjectService) : base(accountService, paymentService, paymentValidationService, convertObjectService)
        {
            // The wizard step count is kept as a string.
            TotalNumberOfSteps = "3";
        }

        /// <summary>
        /// Set titles and subtitles for the each page
        /// </summary>
        protected override async Task<Boolean> SetTitlesAndSubtitles()
        {
            // The P2P messages are set after the base call, so they replace anything the base put
            // in these two properties.
            await base.SetTitlesAndSubtitles();

            SuccessfulPaymentMessage = App.Translation["payment_successful_p2p_description"];
            FailedPaymentMessage = App.Translation["payment_failed_p2p_description"];

            // Awaiting a completed task just yields true, so this override always reports success.
            return await Task.FromResult(true);
        }
        /// <summary>
        /// Executed when the page appears
        /// Sets data needed for the page to be displayed
        /// </summary>
        public override async Task<bool> StartAsync()
        {
            // The base start runs first and its result is what this override returns, whether or
            // not contacts load.
            var output = await base.StartAsync();

            var permissions = App.ResolveService<IPermissionsService>();

            // Contacts are preloaded only if permission is already granted, so appearing never
            // prompts the user. The request happens in GoToContactsPageAsync.
            if (await permissions.CheckPermissionsAsync(Permission.Contacts) == PermissionStatus.Granted)
            {
                await LoadContacts();
            }
            return output;
        }

        /// <summary>
        /// Sets whether the confirm action button should be visible
        /// </summary>
        protected override Task<bool> SetConfirmationActionButtonVisibility()
        {
            // The footer confirm button is always hidden for P2P payments, whatever the base would
            // decide.
            IsVisibleConfirmationActionInFooter = false;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Sets account collection
        /// </summary>
        protected override async Task<bool> SetAccountCollectionFrom()
        {
            // With no account service the collection is set to an empty list rather than left
            // null.
            if (accountService != null)
            {
                // The collection, default debtor and debtor name are all set inside the callback
                // handed to GetListAsync, with Kind "p2p-transfer" passed in.
                await accountService.GetListAsync(null, Kind, (accounts) =>
                {
                    // Only current and credit card accounts can fund a P2P transfer. Any other
                    // kind returned by the service is dropped.
                    var filteredList = accounts.Where(x => x.Value.Kind == "current-account" || x.Value.Kind == "credit-card-account").ToList();

                    foreach (var item in filteredList)
                    {
                        // Each account offers exactly one currency, its own, and carries the
                        // open-account and currency-change commands under these keys for the list
                        // item template.
                        item["CurrencyList"] = new List<string> { item.Value.Currency };
                        item["IsMultyCurrency"] = false;
                        item["ItemCommand"] = OpenSelectAccountCommand;
                        item["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;

                        accountService.SelectCurrencyAsync(item, item.Value.Currency);
                    }

                    AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>(filteredList);
                    // A default is chosen only when no debtor account number is set yet and at
                    // least one account exists. If DebtorAccount is null, the null-conditional
                    // gives null, which counts as blank, so a default is picked. A number set
                    // earlier is kept.
                    if (string.IsNullOrWhiteSpace(PaymentData.DebtorAccount?.AccountNumber) && AccountCollectionFrom?.Count > 0)
                    {
                        DataObject<Account> selectedAccount = GetDefaultAccount("Payment/PersonToPersonTransfers/Index");
                        // Only the number and currency are copied into a new Account. If
                        // GetDefaultAccount returns null, both end up null.
                        PaymentData.DebtorAccount = new Account { AccountNumber = selectedAccount?.Value?.AccountNumber, Currency = selectedAccount?.Value?.Currency };
                        PaymentData.DebtorAccountNumber = PaymentData.DebtorAccount.AccountNumber;
                    }

                    // The debtor name falls back to the signed-in user's name only when it is
                    // empty, so a name set earlier survives.
                    if (string.IsNullOrWhiteSpace(PaymentData.DebtorName))
                    {
                        PaymentData.DebtorName = App.Session.User.Name;
                    }

                });
            }
            else
            {
                AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>();
            }


            return await Task.FromResult(true);
        }
        /// <summary>
        /// Sets currency code list
        /// </summary>
        protected override void SetCurrencyCodesList()
        {
            // The currency list is just the debtor account's currency, so DebtorAccount must
            // already be set when this runs.
            AmountCurrencyList = new ObservableCollection<string> { PaymentData.DebtorAccount.Currency };
        }
        /// <summary>
        /// Creates contact details list
        /// </summary>
        protected virtual List<string> CreateContactDetailsList(DeviceContact selectedContact)
        {
            // Collects phone numbers first, then emails, in the contact's own order.
            List<String> output = new List<string>();
            List<Acr.UserDialogs.ActionSheetOption> actions = new List<Acr.UserDialogs.ActionSheetOption>();
            foreach (string phoneNumber in selectedContact.Numbers)
            {
                output.Add(phoneNumber);
                actions.Add(new Acr.UserDialogs.ActionSheetOption(phoneNumber, () =>
                {
                    PaymentData.BeneficiaryId = phoneNumber;
                }));
            }
            foreach (string email in selectedContact.Emails)
            {
                output.Add(email);
                actions.Add(new Acr.UserDialogs.ActionSheetOption(email, () =>
                {
                    PaymentData.BeneficiaryId = email;
                }));
            }

            // Distinct drops repeats but keeps first occurrences in order. For example, numbers
            // ["555", "555"] and emails ["a@b"] give ["555", "a@b"].
            return output.Distinct().ToList();
        }

        /// <summary>
        /// Handles the selection account change event
        /// </summary>
        public async override Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            // The base applies the new account selection first. The currency list and the flat
            // DebtorAccountNumber are then re-derived from the updated DebtorAccount so they match
            // it.
            bool output = await base.OnSelectionAccountChangeSubscriberAsync(sender, args);
            AmountCurrencyList = new ObservableCollection<string> { PaymentData.DebtorAccount.Currency };
            PaymentData.DebtorAccountNumber = PaymentData.DebtorAccount.AccountNumber;

            return output;
        }

        /// <summary>
        /// Initializes the view model
        /// </summary>
        public async override Task<Boolean> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            Boolean output = await base.InitializeAsync(navigationParameters);
            // The condition short-circuits, so CheckAccounts, and its pop-up, runs only when base
            // initialization succeeded.
            if (!output || !await CheckAccounts())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// If the account list is empty shows a pop up saying that there is no accounts eligible
        /// </summary>
        protected virtual async Task<Boolean> CheckAccounts()
        {
            // A null collection and an empty one are both treated as having no eligible accounts.
            if (AccountCollectionFrom == null || AccountCollectionFrom.Count() == 0)
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_p2p_no_acccounts_from"]);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tapped on list item command
        /// </summary>
        public ICommand TappedOnListItemCommand { get; protected set; }

        /// <summary>
        /// Iniciates all commands for this view model
        /// </summary>
        protected override void InitiateCommands()
        {
            // The tapped argument is cast with as, so anything that is not an ItemTappedEventArgs
            // reaches TappedOnListItem as null.
            TappedOnListItemCommand = this.CreateAsyncCommand(arg => TappedOnListItem(arg as ItemTappedEventArgs));
            // Opening the contact picker runs inside the device loading indicator. Its parameter
            // is passed through unchanged to GoToContactsPageAsync.
            PopUpContacts = new Func<object, Task<bool>>((paramtar) =>
            {
                return App.Device.SetLoadingAsync(() =>
                {
                    return GoToContactsPageAsync(paramtar);
                });
            });
            // The base sets up its own commands after these two are assigned.
            base.InitiateCommands();
        }

        /// <summary>
        /// Tapped on list item
        /// </summary>
        protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
        {
            // A tapped item that is not a DeviceContact leaves the payment data untouched, but
            // navigation still happens.
            DeviceContact contact = arg.Item as DeviceContact;

            if (contact != null)
            {
                PaymentData.BeneficiaryName = contact.Name;
                // A phone number wins over an email, and the identity kind follows the same test.
                // For example, Number "555" with Email "x@y" gives BeneficiaryId "555" and kind
                // "phone". A null Number gives the email and "email".
                PaymentData.BeneficiaryId = contact.Number ?? contact.Email;
                PaymentData.CreditorName = PaymentData.BeneficiaryName;
                PaymentData.CreditorIdentityKind = contact.Number != null ? "phone" : "email";
                PaymentData.CreditorIdentifier = PaymentData.BeneficiaryId;
            }
            await App.Navigation.NavigateToAsync(this, "P2PPaymentInitiatePage");
        }

        /// <summary>
        /// Pop up contacts command
        /// </summary>
        public Func<object, Task<bool>> PopUpContacts { get => GetValue<Func<object, Task<bool>>>(); protected set => SetValue(value); }

        /// <summary>
        /// Bool that shows whether contacts empty info should be visible
        /// </summary>
        public bool ShowEmptyContacts { get => GetValue<bool>(); protected set => SetValue(value); }

        /// <summary>
        /// Observable collection of contacts
        /// </summary>
        public ObservableCollection<DeviceContact> Contacts { get => GetValue<ObservableCollection<DeviceContact>>(); protected set => SetValue(value); }

        /// <summary>
        /// Navigates to contacts page
        /// </summary>
        protected virtual async Task<bool> GoToContactsPageAsync(object parametar)
        {
            // Contacts are fetched only when none are loaded yet. A list loaded at start, or on an
            // earlier visit, is reused without asking again.
            if (Contacts == null || !Contacts.Any())
            {
                var permissions = App.ResolveService<IPermissionsService>();

                // A permission request is made only if permission is not already granted. A
                // refusal returns false and the contacts page is never opened.
                if (await permissions.CheckPermissionsAsync(Permission.Contacts) != PermissionStatus.Granted)
                {
                    if (await permissions.RequestPermissionAsync(Permission.Contacts) != PermissionStatus.Granted)
                    {
                        return false;
                    }
                }
                await LoadContacts();
            }

            // The empty-state flag is worked out after any loading, so the contacts page shows the
            // empty notice when nothing usable was found.
            ShowEmptyContacts = Contacts == null || !Contacts.Any();
            this.SetSubPageTitles("payment_p2p_contacts", "");
            var result = await App.Navigation.NavigateToAsync(this, typeof(P2PPaymentContactsPage));
            // The caller gets the navigation's success flag.
            return result.Success;
        }

        /// <summary>
        /// Loads the contacts
        /// </summary>
        protected virtual async Task<bool> LoadContacts()
        {
            // The contact service is resolved each time this is called.
            var deviceContacts = await App.ResolveService<IDeviceContactService>()?.GetContactListAsync();

            if (deviceContacts != null)
            {
                // Contacts with neither an email nor a phone number are left out, the rest are
                // sorted by name, and Distinct relies on DeviceContact equality. If the service
                // returns null, the previous Contacts value is left alone.
                Contacts = deviceContacts.ToList().Where(c => c.Emails.Any() || c.Numbers.Any()).OrderBy(c => c.Name).Distinct().ToObservableCollection();
            }
            // Returns true when there is nothing to show. The callers in this class ignore the
            // result.
            return Contacts == null || !Contacts.Any();
        }

        /// <summary>
        /// Goes to the next page
        /// </summary>
        protected override async Task NextPageAsync()
        {
            // Validation and fee calculation run under the loading indicator. A false result keeps
            // the user on the current page.
            Boolean output = await App.Device.SetLoadingAsync(() => CanGoToNextPage());

            if (!output)
            {
                return;
            }
            // Details are generated only after validation and fee calculation succeed, and before
            // the base moves the wizard forward.
            GenerateDetails();
            await base.NextPageAsync();
        }

        /// <summary>
        /// Can go to next page
        /// </summary>
        protected virtual async Task<bool> CanGoToNextPage()
        {
            // A failed validation returns without a message from this method. Only a failed fee
            // calculation shows an error here.
            if (!await ValidatePaymentNextStep())
            {
                return false;
            }

            if (!await CalculateFee())
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_fee-calculation_caused_a_problem"]);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves template validation service
        /// </summary>
        protected override async Task<bool> ResolveTemplateValidationService()
        {
            // P2P templates are checked with the standard payment template validator resolved from
            // the service container.
            templateValidationService = App.ResolveService<IStandardPaymentTemplateBasicValidate>();
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Generates transfer details
        /// </summary>
        protected override List<GroupedTransferDetail> GenerateTransferDetailList()
        {
            // The rows fall under two group keys: beneficiary and payment details. Amount and fee
            // are formatted with their currency codes. A null amount interpolates as an empty
            // string.
            var transferDetailList = new List<GroupedTransferDetail>
                {
                    new GroupedTransferDetail($"core_payment_beneficiary", $"payment_p2p_beneficiary_id", $"{PaymentData.BeneficiaryId}"),
                    new GroupedTransferDetail($"core_payment_beneficiary", $"payment_p2p_beneficiary_name", $"{PaymentData.BeneficiaryName}"),
                    new GroupedTransferDetail($"payment_payment_details", $"payment_amount", $"{PaymentData.InstructedAmount?.Amount?.FormatCurrencyAmount(PaymentData.InstructedAmount?.Code)}"),
                    new GroupedTransferDetail($"payment_payment_details", $"payment_fee", $"{PaymentData.Fee?.Amount?.FormatCurrencyAmount(PaymentData.Fee?.Code)}"),
                    new GroupedTransferDetail($"payment_payment_details", $"payment_p2p_debtor_message", $"{PaymentData.DebtorMessage}"),
                };

            return transferDetailList;
        }

        /// <summary>
        /// Generates post transaction menu items
        /// </summary>
        protected override List<MenuItem> GeneratePostTransactionMenuItems()
        {
            // Building this menu also makes the show-more-options button visible.
            IsVisibleShowMoreOptionsButton = true;
            return new List<MenuItem>
            {
                new MenuItem
                {
                    // Each item uses the PaymentActions enum name as both its parameter and its
                    // name.
                    Parametar = PaymentActions.RepeatPayment.ToString(),
                    Name = PaymentActions.RepeatPayment.ToString(),
                    TitleKey = "payment_repeat_payment",
                    TooltipKey = "payment_repeat_payment_tooltip"

                },
                new MenuItem
                {
                    Parametar = PaymentActions.SeeTransferList.ToString(),
                    Name = PaymentActions.SeeTransferList.ToString(),
                    TitleKey = "payment_see_transfer_list",
                    TooltipKey = "payment_see_transfer_list_tooltip"

                },
                new MenuItem
                {
                    Parametar = PaymentActions.NewPayment.ToString(),
                    Name = PaymentActions.NewPayment.ToString(),
                    TitleKey = "payment_new_payment",
                    TooltipKey = "payment_new_payment_tooltip"
                },
            };
        }
        /// <summary>
        /// Additional options to current post transaction on p2p page
        /// </summary>
        protected override List<MenuItem> AddMoreOptionsToPostTransactionMenuItems()
        {
            return new List<MenuItem>
            {
                new MenuItem
                {
                    // Geolocation and image are the extra actions offered behind the
                    // show-more-options button after a P2P transfer.
                    Parametar = PaymentActions.SetGeolocation.ToString(),
                    Name = PaymentActions.SetGeolocation.ToString(),
                    TitleKey = "payment_set_geolocation",
                    TooltipKey = "payment_set_geolocation_tooltip"
                },
                new MenuItem
                {
                    Parametar = PaymentActions.SetTransferImage.ToString(),
                    Name = PaymentActions.SetTransferImage.ToString(),
                    TitleKey = "payment_set_transfer_image",
                    TooltipKey = "payment_set_transfer_image_tooltip"
                }
            };
        }
    }
}

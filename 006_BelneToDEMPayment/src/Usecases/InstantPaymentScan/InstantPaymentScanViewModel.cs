/*
 * Drives a three-step instant payment whose form is filled from a scanned QR code. The constructor
 * resolves the scan wrapper, subscribes to its scan event and starts the camera capture straight
 * away, with OnCancel returning to the parent page. InitializeAsync runs afterwards, checks camera
 * and storage permissions and loads the purpose codes. Each scan result becomes a fresh
 * StandardPaymentTransferObject that replaces PaymentData on the main thread, and UnhookView drops
 * the event subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;

using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BelneTo.DEM.Payment.Usecases.StandardPayment;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using Address = BelneTo.Rest.PaymentAPI.DataContracts.Models.Address;
using Currency = BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency;

namespace BelneTo.DEM.Payment.Usecases.InstantPaymentScan
{
    public class InstantPaymentScanViewModel : StandardPaymentViewModel
    {
        #region Protected Properties and Fields
        protected IInstantPaymentWrapper serviceInstantPayment;
        protected int current = 0; 
        #endregion

        #region Protected Property Overrides

        protected override string PageTitleKey { get { return "payment_instantpayment_scan"; } }

        protected override string Kind { get { return "credit-transfer"; } }

        #endregion

        protected List<PurposeCode> PurposeCodeList = new List<PurposeCode>();

        #region Public Constructors

        public InstantPaymentScanViewModel(
            IAccountService accountService,
            IStandardPaymentService paymentService,
            IStandardPaymentBasicValidate paymentValidationService,
            IConvertTransferObjectToApiClientModelService convertObjectService) :
            base(accountService, paymentService, paymentValidationService, convertObjectService)
        {
            TotalNumberOfSteps = "3";
            serviceInstantPayment = App.ResolveService<IInstantPaymentWrapper>(); 

            PaymentData = new StandardPaymentTransferObject();
            // The debtor name is "LastName FirstName" with a space between, or empty when no user
            // is signed in; a scan later replaces this whole object.
            PaymentData.DebtorName = App.Session?.User == null ? string.Empty : App.Session?.User.LastName + " " + App.Session?.User.FirstName;

            if (serviceInstantPayment != null)
            {
                // Removing the handler before adding it keeps a single subscription, so one scan
                // is not handled twice.
                serviceInstantPayment.OnScanResult -= ServiceInstantPayment_OnScanResult;
                serviceInstantPayment.OnScanResult += ServiceInstantPayment_OnScanResult;
                serviceInstantPayment.CaptureQRCode(OnCancel);
            }
        }

        protected virtual void OnCancel() 
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => { await ParentPageAsync(); });
        }

        #endregion

        #region Protected Methods
        protected virtual void ServiceInstantPayment_OnScanResult(object sender, ScanResultEventArgs e)
        {
            OnTrasactionScan(e.transaction);
        }

        protected virtual void OnTrasactionScan(TransactionWrapper transaction)
        {
            StandardPaymentTransferObject transfer = new StandardPaymentTransferObject()
            {
                InstructedAmount = new Currency()
            };
            // The amount code starts as the first allowed currency, or stays unset when there is
            // no list. A matching debtor account below overwrites it.
            if (AmountCurrencyList?.Count > 0)
                transfer.InstructedAmount = new Currency() { Amount = null, Code = AmountCurrencyList.FirstOrDefault() };

            transfer.CreditorAccount = new Account()
            {
                AccountNumber = transaction.PayeeAccountNumber
            };
            transfer.CreditorName = transaction.PayeeName;
            transfer.CreditorAddress = new Address() { AddressLine = transaction.PayeeAddress, Locality = transaction.PayeeCity };
            //Workaround
            if (string.IsNullOrWhiteSpace(transfer.CreditorAddress.AddressLine))
            {
                // A blank address line or locality becomes a single dot, so neither creditor field
                // is left empty.
                transfer.CreditorAddress.AddressLine = ".";
            }
            if (string.IsNullOrWhiteSpace(transfer.CreditorAddress.Locality))
            {
                transfer.CreditorAddress.Locality = ".";
            }
            //End: Workaround

            string currency = transaction.AmountAndCurrency.GetLetters();
            // An amount that cannot be read from the scan becomes 0 rather than null.
            transfer.InstructedAmount.Amount = transaction.AmountAndCurrency.GetDecimalCurrencyAmount() ?? 0;
            
            transfer.SetCurrentUserAsDebtor(App.Session?.User);

            if (!string.IsNullOrWhiteSpace(transaction.PayerAddress))
            {
                // Payer address and city are written to the new transfer, which replaces
                // PaymentData when the dispatch below runs.
                transfer.DebtorAddress.AddressLine = transaction.PayerAddress;
            }
            if (!string.IsNullOrWhiteSpace(transaction.PayerCity))
            {
                transfer.DebtorAddress.Locality = transaction.PayerCity;
            }
            if (AccountCollectionFrom?.Count > 0)
            {
                // Accounts are matched to the scanned currency letters, ignoring case. For
                // example, the letters EUR with one RSD and one EUR account leave only the EUR
                // account, which becomes the debtor account. With no match, the collection stays
                // whole and its first account is used instead.
                RangedObservableCollection<DataObject<Account>> filteredAccounts = AccountCollectionFrom.Where(t => t.Value.Currency.ToLower() == currency.ToLower()).ToRangedObservableCollection();
                Account first = filteredAccounts != null ? filteredAccounts.FirstOrDefault()?.Value : null;
                // The account list offered to the user is narrowed only when at least one account
                // matches.
                if (filteredAccounts?.Count > 0)
                    AccountCollectionFrom = filteredAccounts;

                if (first == null)
                    first = AccountCollectionFrom.FirstOrDefault()?.Value;

                if (first != null)
                {
                    transfer.DebtorAccount.AccountNumber = first?.AccountNumber;
                    transfer.InstructedAmount.Code = first?.Currency;
                }
            }
            if (!string.IsNullOrWhiteSpace(transaction.PaymentCode))
            {
                transfer.PurposeCode = new PaymentCode() { Code = transaction.PaymentCode };
                // PurposeCodeList is empty until InitializeAsync has loaded it, so a scan that
                // arrives earlier keeps the code without a description.
                var items = PurposeCodeList.Where(t => t.Code == transaction.PaymentCode.Trim());
                if (items.Any())
                {
                    transfer.PurposeCode.Description = items.FirstOrDefault()?.CodeDescription;
                }
            }
            transfer.PaymentDescription = transaction.PaymentPurpose;
            // Every scanned payment is dated now, marked urgent and set to reserve funds.
            transfer.ValueDate = DateTime.Now;
            transfer.Urgent = true;
            transfer.ReserveFunds = true;
            // The scanned Ro value becomes the creditor reference when it is present; otherwise
            // the transaction identification code is used.
            transfer.CreditorReference = ! string.IsNullOrWhiteSpace(transaction.Ro) ? transaction.Ro : transaction.TransactionIdentificationCode;

            // Geolocation is awaited before the assignment, so PaymentData changes only once the
            // transfer is complete, and the change happens on the main thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                await transfer.SetCurrentGeoLocation();

                PaymentData = transfer;
            });
        } 
        #endregion

        #region Protected Overrides
        /// <summary>
        /// Every step passes without extra checks.
        /// </summary>
        protected override async Task<bool> ValidatePaymentNextStep() { return await Task.FromResult(true); }

        #endregion

        #region Base Implementation

        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // Without the scan wrapper, initialization fails at once.
            if (serviceInstantPayment == null)
                return false;

            IPermissionsService permissions = App.ResolveService<IPermissionsService>();

            // Each permission is requested only when the check does not return Granted. A refusal
            // of either permission stops initialization with false before the purpose codes are
            // loaded.
            if (await permissions.CheckPermissionsAsync(Permission.Camera) != PermissionStatus.Granted)
            {
                if (await permissions.RequestPermissionAsync(Permission.Camera) != PermissionStatus.Granted)
                {
                    return false;
                }
            }
            if (await permissions.CheckPermissionsAsync(Permission.Storage) != PermissionStatus.Granted)
            {
                if (await permissions.RequestPermissionAsync(Permission.Storage) != PermissionStatus.Granted)
                {
                    return false;
                }
            }

            // Purpose codes are loaded for the credit-transfer kind and are later used to describe
            // scanned payment codes.
            PurposeCodeList = await paymentService.GetPurposeCodeByKindAsync(Kind);
            return await base.InitializeAsync(navigationParameters);
        }

        protected override void UnhookView()
        {
            if (serviceInstantPayment != null)
            {
                // Unsubscribing here stops scans from updating this view model after its view is
                // unhooked.
                serviceInstantPayment.OnScanResult -= ServiceInstantPayment_OnScanResult;
            }
            base.UnhookView();
        }


        #endregion
    }
}

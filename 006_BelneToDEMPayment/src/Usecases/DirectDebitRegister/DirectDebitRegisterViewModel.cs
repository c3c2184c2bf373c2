/*
 * Runs a wizard that registers a direct-debit subscription with a bill issuer. InitializeAsync
 * loads the user's current and credit-card accounts and pre-fills a RegisterSubscription from the
 * session user. StartAsync fetches the issuer list. Tapping an issuer copies its details into
 * Register and opens IssuerDetails, from which the user goes to InitiateSubscription.
 * SubmitCommand posts the command and returns to the parent page. Register is shared state: the
 * tap handler, the account-change subscriber and the form write it, and ConvertTo reads it.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.BillPresentmentAPI;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams;
using Plugin.InputKit.Shared.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Currency = BelneTo.Rest.BillPresentmentAPI.DataContracts.Models.Currency;

namespace BelneTo.DEM.Payment.Usecases.DirectDebitRegister
{
	/// <summary>
	/// Also receives account selections from a picker through ISelectionAccountChangeSubscriber,
	/// which fills the debtor account.
	/// </summary>
	public class DirectDebitRegisterViewModel : PageWizardViewModel, ISelectionAccountChangeSubscriber
	{
		protected readonly IApiClient apiClient;
		protected readonly IAccountService accountService;

		protected override string PageTitleKey => "payment_directdebit_register";

		public DirectDebitRegisterViewModel(IApiClient client, IAccountService accountService)
		{
			this.apiClient = client;
			this.accountService = accountService;
			// Created here so AccountCollectionFrom is non-null before SetAccountCollectionFrom
			// replaces it with the loaded accounts.
			this.AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>();
			this.PageSubtitle = "payment_directdebit_register_subtitle";
		}

		public Command TappedOnListItemCommand { get; protected set; }
		public Command GoToInitiateSubscriptionCommand { get; protected set; }
		public Command SubmitCommand { get; protected set; }

		protected override void InitiateCommands()
		{
			base.InitiateCommands();
			// The argument is cast with as, so anything other than ItemTappedEventArgs reaches
			// TappedOnListItem as null.
			this.TappedOnListItemCommand = this.CreateAsyncCommand((arg) => this.TappedOnListItem(arg as ItemTappedEventArgs));
			this.GoToInitiateSubscriptionCommand = this.CreateDelegateCommand<object>(this.GoToInitiateSubscription);
			this.SubmitCommand = this.CreateDelegateCommand<object>(this.SubmitSubscription);
		}

		/// <summary>
		/// Builds the API command from this.Register's current values and flattens the debtor
		/// fields into a Debtor object. A missing MaximalAmount becomes amount 0 with an empty
		/// currency code.
		/// </summary>
		protected virtual RegisterSubscriptionCommand ConvertTo(DataObject<RegisterSubscription> data)
		{
			return new RegisterSubscriptionCommand
			{
				BillAlmostDueAlert = this.Register.Value.BillAlmostDueAlert,
				BillDueAlert = this.Register.Value.BillDueAlert,
				BillPaymentKind = this.Register.Value.BillPaymentKind,
				BillReceivedAlert = this.Register.Value.BillReceivedAlert,
				Debtor = new Debtor
				{
					Address = this.Register.Value.DebtorAddress,
					City = this.Register.Value.DebtorCity,
					Name = this.Register.Value.DebtorName
				},
				DebtorAccount = this.Register.Value.DebtorAccount,
				FriendlyName = this.Register.Value.FriendlyName,
				IssuerId = this.Register.Value.IssuerId,
				IssuerReference = this.Register.Value.IssuerReference,
				MandateType = this.Register.Value.MandateType,
				MaximalAmount = new Currency
				{
					Amount = this.Register.Value.MaximalAmount?.Amount ?? 0,
					Code = this.Register.Value.MaximalAmount?.Code ?? String.Empty
				}
			};
		}

		/// <summary>
		/// Returns true only when the server answers with a non-blank subscription Id.
		/// </summary>
		protected virtual async Task<bool> SubmitSubscription(object arg)
		{
			var data = this.ConvertTo(this.Register);
			var output = false;

			var result = await this.apiClient.PostAsync<BelneTo.Rest.Common.DataContracts.CommandResult, RegisterSubscriptionCommand>(
				new RequestData<RegisterSubscriptionCommand>("v1/bill-presentment/me/subscriptions", data)
				);

			// There are three outcomes: data is checked for an Id, API errors are shown to the
			// user, and anything else shows a generic not-sent message.
			if (result.HasData())
			{
				output = !String.IsNullOrWhiteSpace(result.Data.Id);
			}
			else if (result.HasApiResultError())
			{
				await this.App.Device.DisplayApiErrorsAsync(result.ApiResultError);
			}
			else
			{
				await this.App.Device.DisplayMessageAsync("payment_directdebit_register_notsent");
			}
			// Runs in every branch, so the wizard closes after any submit attempt, whether it
			// failed or succeeded.
			await this.NavigationService.NavigateToParentAsync();
			return output;
		}

		protected virtual async Task<bool> GoToInitiateSubscription(object arg)
		{
			// Reads the issuer chosen in TappedOnListItem. The subtitle is the translated caption,
			// a colon and the id, for example "Issuer id : 42".
			this.SetSubPageTitles("payment_directdebit_initiate_new_subscription", $"{App.Translation.Translate("payment_directdebit_register_issuerId")} : {this.Data.Value.IssuerId}");
			
			var result = await this.NavigationService.NavigateToAsync(this, "InitiateSubscription");
			return result.Success;
		}

		public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
		{
			// Accounts are loaded first so the default debtor account below can be taken from
			// them.
			await this.SetAccountCollectionFrom();
			var bli = new RegisterSubscription();
			bli.DebtorName = this.App.Session.User.GetFullName();
			bli.DebtorAddress = this.App.Session.User.Address;
			bli.DebtorCity = this.App.Session.User.City;

			// Falls back to the first loaded account's number. With no accounts, DebtorAccount
			// keeps whatever RegisterSubscription was built with.
			if (String.IsNullOrWhiteSpace(bli.DebtorAccount) && this.AccountCollectionFrom?.Count > 0)
			{
				bli.DebtorAccount = this.AccountCollectionFrom.FirstOrDefault().Value?.AccountNumber;
			}

			this.Register = new DataObject<RegisterSubscription>(bli);
			// Register is assigned before the base initialization runs.
			return await base.InitializeAsync(navigationParameters);
		}

		public RangedObservableCollection<DataObject<Account>> AccountCollectionFrom
		{
			get { return GetValue<RangedObservableCollection<DataObject<Account>>>(); }
			set { SetValue(value); }
		}

		public DataObject<Issuer> Data
		{
			get { return GetValue<DataObject<Issuer>>(); }
			set { SetValue(value); }
		}
		
		public ObservableCollection<Issuer> IssuerList
		{
			get { return GetValue<ObservableCollection<Issuer>>(); }
			set { SetValue(value); }
		}

		public DataObject<RegisterSubscription> Register
		{
			get { return GetValue<DataObject<RegisterSubscription>>(); }
			set { SetValue(value); }
		}

		public override async Task<bool> StartAsync()
		{
			var uriParams = new IssuersGetListUriParams();
			// A page size of Int32.MaxValue on page 1 requests every issuer in a single page,
			// sorted ascending by issuer id.
			var result =
				await this.apiClient.GetAsync<IssuerList, IssuersGetListUriParams>(
					new RequestData<IssuersGetListUriParams>("v1/bill-presentment/issuers", uriParams)
					{
						Paging = new BelneTo.Rest.Common.DataContracts.Paging()
						{
							PageSize = Int32.MaxValue,
							PageNumber = 1
						},
						Sorting = new BelneTo.Rest.Common.DataContracts.Sorting()
						{
							SortBy = "issuer-id",
							SortOrder = "asc"
						}
					});

			// If there is no data, IssuerList keeps its previous value and the base start still
			// runs.
			if (result.HasData())
			{
				this.IssuerList = result.Data.Issuers.ToObservableCollection();
			}
			return await base.StartAsync();
		}

		protected virtual async Task<bool> SetAccountCollectionFrom()
		{
			// Only accounts whose Kind is "current-account" or "credit-card-account" are kept. The
			// callback replaces the whole collection.
			await this.accountService?.GetListAsync(null, null, (accounts) =>
			{
				this.AccountCollectionFrom = accounts.Where(x => x.Value.Kind == "current-account" || x.Value.Kind == "credit-card-account").ToRangedObservableCollection();
			});

			// Always reports true. It does not tell whether any accounts were found.
			return await Task.FromResult(true);
		}

		protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
		{
			var model = arg.Item as Issuer;
			this.Data = new DataObject<Issuer>(model);
			this.Register.Value.IssuerId = model.IssuerId;
			// The interpolation turns a null reference or Model into an empty string.
			this.Register.Value.IssuerReference = $"{model.IssuerReference?.Model}";
			this.Register.Value.MandateType = model.MandateType;

			// These five issuer properties, with their caption keys, define which rows the
			// IssuerDetails page shows.
			var settings = new DisplaySettings<Issuer>();
			settings.AddOrUpdate(new DisplayParametar<Issuer>
			{
				PropertyName = nameof(Issuer.AccountNumber),
				CaptionTranslationKey = "payment_directdebit_issuer_accountnumber"
			});
			settings.AddOrUpdate(new DisplayParametar<Issuer>
			{
				PropertyName = nameof(Issuer.Name),
				CaptionTranslationKey = "payment_directdebit_issuer_name"
			});
			settings.AddOrUpdate(new DisplayParametar<Issuer>
			{
				PropertyName = nameof(Issuer.Address),
				CaptionTranslationKey = "payment_directdebit_issuer_address"
			});
			settings.AddOrUpdate(new DisplayParametar<Issuer>
			{
				PropertyName = nameof(Issuer.InvoicingDay),
				CaptionTranslationKey = "payment_directdebit_issuer_invoicingday"
			});
			settings.AddOrUpdate(new DisplayParametar<Issuer>
			{
				PropertyName = nameof(Issuer.IssuingPeriod),
				CaptionTranslationKey = "payment_directdebit_issuer_issuingperiod"
			});
			// The settings must be assigned before BuildDisplayCollection so the collection is
			// built from them.
			this.Data.DisplaySettings = settings;
			this.Data.BuildDisplayCollection();
			this.SetSubPageTitles("payment_directdebit_issuer_title", "payment_directdebit_issuer_subtitle");
			await this.NavigationService.NavigateToAsync(this, "IssuerDetails");
		}

		public virtual async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
		{
			//When unkown the default selected will be used which means this job is responsibility of sender
			if (args.Direction == AccountDirection.To || args.Direction == AccountDirection.Default)
			{
				this.Register.Value.DebtorAccount = args.AccountNumber;
				return await Task.FromResult(true);
			}
			return await Task.FromResult(false);
		}
	}
}

/*
 * Builds the accounts sub-menu: it fetches accounts through the account service, drops debit-card
 * kinds, and turns each remaining account into a menu item grouped by its kind. Selecting an item
 * navigates to that item's target page, passing the account number and data object.
 */
namespace BelneTo.DEM.AccountData.Usecases.AccountSubMenu
{
	using BelneTo.DEM.AccountData.Usecases.AccountDetails;
	using BelneTo.DEM.Core;
	using BelneTo.DEM.Core.Models;
	using BelneTo.DEM.Core.ViewModels;
	using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	/// <summary>
	/// Account sub-menu view model
	/// </summary>
	public class AccountSubMenuViewModel : SubMenuPageViewModel
	{
		/// <summary>
		/// Initialize a new instance of <see cref="AccountSubMenuViewModel"/>
		/// </summary>
		public AccountSubMenuViewModel()
			: base()
		{
			// The title is translated here, while the subtitle is stored as a raw key.
			PageTitle = App.Translation["accountdata_accounts"];
			PageSubtitle = "accountdata_accounts_subtitle";
		}

		/// <inheritdoc/>
		protected override async Task<System.Collections.Generic.List<MenuItem>> GenerateMenuListAsync()
		{
			var output = new System.Collections.Generic.List<MenuItem>();
			var accountList = new RangedObservableCollection<DataObject<Account>>();
			// The accounts arrive only through the callback, so if the call returns false the menu
			// comes back empty.
			if (await this.App.ResolveService<IAccountService>().GetListAsync(null, null, (accounts) =>
			{
				// Both debit-card kind spellings are excluded.
				accountList = accounts.Where(t => t.Value.Kind != "debit-card-account" && t.Value.Kind != "core_debit_card_account").ToRangedObservableCollection();
			}))
			{
				foreach (var account in accountList)
				{
					// Entries without a value are skipped so that reading their kind and number
					// cannot fail.
					if (!account.HasValue())
						continue;

					// Create new menu item
					var item = new MenuItem(typeof(AccountDetailsViewModel))
					{
						GroupName = account.Value.Kind.GetAccountNameTrnslationKeyByKind(),
						TooltipKey = account.GetPropertyValue<string>("AccountName"),
						TitleKey = account.Value.AccountNumber,
						Data = account
					};

					// Add to menu items
					output.Add(item);
				}
			}

			return output;
		}

		/// <inheritdoc/>
		protected override Task NavigateToAsync(MenuItem mi)
		{
			// Get data object
			var dataObject = mi.Data as DataObject<Account>;
			// If the item's data is not an account data object, both parameters are null.
			var navigationParams = new AccountDetailsNavigationParams()
			{
				AccountNumber = dataObject?.Value.AccountNumber,
				Data = dataObject
			};

			// Navigate to asynchrounosly
			return NavigationService.NavigateToAsync(mi.TypeName, navigationParams);
		}
	}
}

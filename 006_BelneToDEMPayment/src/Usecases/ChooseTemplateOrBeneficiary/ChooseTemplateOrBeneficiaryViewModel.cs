/*
 * Lets the user pick a payment template or beneficiary from one of three tabbed lists and returns
 * the tapped item as the page result. TabPosition chooses both the data source built in
 * InstantiateDataSource and the request built in SetSearchCriteria, and GetTempalatesBeneficiaries
 * combines the two and runs the query. StartAsync opens tab 1. Changes to the search text trigger
 * a delayed reload through ApplySearch, and forceApplySearch lets OnShowProjections reload at once
 * even when the text is unchanged. Kind comes from the navigation parameters and is passed to the
 * templates data source.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Payment.Usecases.ChooseTemplateOrBeneficiary
{
    public class ChooseTemplateOrBeneficiaryViewModel : PageListViewModel<TemplateBeneficiaryCollectionData, PaymentTemplatesBeneficiariesDataOptions>
    {
        protected readonly IApiClient apiClient;
        protected readonly IConfiguration config;
        protected readonly ITranslation translation;
        protected readonly ICache cache;

        protected bool isVisibleSearchBox;
        /// <summary>
        /// When true, a SearchText assignment reloads even if the value is unchanged, and
        /// ApplySearch skips its delay; GetTempalatesBeneficiaries clears it again.
        /// </summary>
        protected bool forceApplySearch;
        protected int tabPosition;
        protected string searchText;

        protected override string PageTitleKey => "payment_templates_and_beneficiaries";

        public bool CallingFromStart { get; set; }

        public bool IsVisibleSearchBox { get { return isVisibleSearchBox; } set { SetProperty(ref isVisibleSearchBox, value); } }

        public int TabPosition { get { return tabPosition; } set { SetProperty(ref tabPosition, value); } }

        public Command ChooseTemplateOrBeneficiaryCommand { get; protected set; }

        public Command TappedOnIconSearchCommand { get; protected set; }

        public string SearchText
        {
            get { return searchText; }
            set
            {
                // SetProperty returns false for an unchanged value, so without the force flag
                // setting the same text again does nothing.
                if (SetProperty(ref searchText, value) || forceApplySearch)
                {
                    ApplySearch();
                }
            }
        }

        public string Kind { get; set; }

        protected virtual void InstantiateDataSource()
        {
            var predicate = PredicateBuilder.Build<TemplateBeneficiaryCollectionData>((p) =>
            p.OriginalTransferKind == Kind);

            // Values other than 0, 1 and 2 leave DataSource as it was.
            switch (TabPosition)
            {
                case 0:
                    DataSource = new PublicBeneficiaryDataSource(apiClient, config, cache, ChooseTemplateOrBeneficiaryCommand);
                    break;
                case 1:
                    DataSource = new PaymentTemplatesDataSource(apiClient, config, translation, cache, ChooseTemplateOrBeneficiaryCommand, Kind);
                    break;
                case 2:
                    DataSource = new PersonalBeneficiaryDataSource(apiClient, config, cache, ChooseTemplateOrBeneficiaryCommand);
                    break;
            }
        }

        public ChooseTemplateOrBeneficiaryViewModel(IApiClient apiClient, IConfiguration config, ITranslation translation, ICache cache)
        {
            this.config = Guard.ArgumentNotNull(config, nameof(config));
            this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            this.translation = Guard.ArgumentNotNull(translation, nameof(translation));
            this.cache = Guard.ArgumentNotNull(cache, nameof(cache));

            ProjectionItems = new List<MenuItem>()
            {
                new MenuItem(){Name="banktemplates", TitleKey="payment_bank_templates", Parametar="0"},
                new MenuItem(){Name="usertemplates", TitleKey="payment_user_templates", Parametar="1"},
                new MenuItem(){Name="mybeneficaries", TitleKey="payment_my_beneficaries", Parametar="2"},
            };
        }

        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            var output = await base.InitializeAsync(navigationParameters);

            // Kind keeps its previous value if the parameters are absent or of another type; the
            // base initialization runs first either way.
            if (navigationParameters is ChooseTemplateOrBeneficiaryNavigationParams chooseTemplateOrBeneficiaryNavigationParams)
            {
                Kind = chooseTemplateOrBeneficiaryNavigationParams.Kind;
            }

            return output;
        }

        protected override void InitiateCommands()
        {
            // The data sources receive this command in their constructors, so it has to exist
            // before any data is loaded.
            ChooseTemplateOrBeneficiaryCommand = this.CreateAsyncCommand((arg) => ChooseTemplateOrBeneficiaryAsync(arg as ItemTappedEventArgs));

            TappedOnIconSearchCommand = new Command(TappedOnIconSearch);

            base.InitiateCommands();
        }

        public void TappedOnIconSearch()
        {
            IsVisibleSearchBox = !IsVisibleSearchBox;
        }

        protected virtual Task<bool> ChooseTemplateOrBeneficiaryAsync(ItemTappedEventArgs arg)
        {
            // A tapped item of any other type makes the page result null.
            var receiver = arg.Item as DataObject<TemplateBeneficiaryCollectionData>;
            if (receiver != null)
            {
                SetResult(receiver);
            }
            else
            {
                SetResult(null);
            }

            return Task.FromResult(true);
        }

        protected virtual void ApplySearch()
        {
            // The search runs off the calling thread, so typing in the setter is not blocked by
            // the wait or the query.
            Task.Run(async () =>
            {
                // Captures the text so that a newer keystroke can be detected after the delay. For
                // example, if "ab" is typed and then "abc" within 500 ms, the first task sees
                // "abc" and stops, and only the second one queries.
                var st = searchText;

                if (!forceApplySearch)
                {
                    await Task.Delay(500);
                }

                if (st == searchText)
                {
                    // Sorting is left at the defaults; the search text reaches the request through
                    // SetSearchCriteria.
                    await GetTempalatesBeneficiaries("", "");
                }
            });
        }

        public override async Task<bool> StartAsync()
        {
            CallingFromStart = true;
            // Tab 1 is the drafts request, so the picker starts on templates.
            TabPosition = 1;

            return await GetTempalatesBeneficiaries("", "");
        }

        public override async Task<bool> OnShowProjections(string parametar)
        {
            // Forces the empty-text assignment to reload immediately, even when the text was
            // already empty.
            forceApplySearch = true;
            SearchText = string.Empty;

            return await Task.FromResult(true);
        }

        protected virtual async Task<bool> GetTempalatesBeneficiaries(string sortBy = "", string sortOrder = "")
        {
            // Reset before loading, so that later typing goes back to the delayed search.
            forceApplySearch = false;
            InstantiateDataSource();

            var options = SetSearchCriteria();

            // TabPosition outside 0 to 2 yields no options, so nothing is cleared or queried and
            // the call reports false.
            if(options == null)
            {
                return false;
            }

            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                options.SortBy = sortBy;
            }

            if (!string.IsNullOrWhiteSpace(sortOrder))
            {
                options.SortOrder = sortOrder;
            }

            // Clears the previous tab's or search's items so that the new results do not append to
            // them.
            CollectionData?.Clear();
            return await ExecuteDataSourceAsync(options);
        }

        protected virtual PaymentTemplatesBeneficiariesDataOptions SetSearchCriteria()
        {

            PaymentTemplatesBeneficiariesDataOptions options = null;
            // Each tab fills only its own slot of the three request parameters and leaves the
            // others null, and the name filter is set only for non-blank text.
            switch (TabPosition)
            {
                case 0:
                    //PublicBeneficiaries
                    options = new PaymentTemplatesBeneficiariesDataOptions(null, new PublicBeneficiariesGetListUriParams(), null);
                    if (!string.IsNullOrWhiteSpace(SearchText))
                    {
                        options.Request.PublicBeneficiariesGetListUriParams.Name = SearchText;
                    }
                    break;
                case 1:
                    //Drafts
                    options = new PaymentTemplatesBeneficiariesDataOptions(new DraftsGetListUriParams(), null, null);
                    if (!string.IsNullOrWhiteSpace(SearchText))
                    {
                        options.Request.DraftsGetListUriParams.Name = SearchText;
                    }
                    break;
                case 2:
                    //PersonalBeneficiaries
                    options = new PaymentTemplatesBeneficiariesDataOptions(null, null, new PersonalBeneficiariesGetListUriParams());
                    if (!string.IsNullOrWhiteSpace(SearchText))
                    {
                        options.Request.PersonalBeneficiariesGetListUriParams.Name = SearchText;
                    }
                    break;
            }

            return options;
        }
    }
}

/*
 * Drives a product catalog screen. StartAsync takes the product list from application state, or
 * from the products API filtered by configured statuses, kinds and channel when none is stored. It
 * wraps each product in a DataObject with display keys filled by TransfromToProductDataObject,
 * then loads every cover image concurrently. Selecting a product sets CurrentProduct, builds
 * SubProductList from the other products, fetches documentation, bundled products and conditions
 * in parallel into that product's keyed values, and then navigates to the details sub page. Images
 * are shared across instances through App.Cache as base64 and the static cachedImages dictionary.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Usecases.ProductCalculator;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ProductAPI.DataContracts.Models;
using BelneTo.Rest.ProductAPI.DataContracts.UriParams;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{
	public class ProductCatalogViewModel : MultiPageViewModel
	{
		protected override string PageTitleKey => "foundation_product_catalog";

		/// <summary>
		/// Holds task factories, not started tasks, so nothing runs until GetProductDetails invokes
		/// them. GotoProductDetails replaces the list on each selection.
		/// </summary>
		protected List<Func<Task<bool>>> productDetailsTasks = new List<Func<Task<bool>>>();
		/// <summary>
		/// Acts as a busy counter: while a GotoProductDetails call is in progress, further calls
		/// return false at once, so a repeated tap can't start a second load and navigation.
		/// </summary>
		protected int countClickOnGotoProductDetails = 0;

        public ProductCatalogViewModel()
        {
            PageSubtitle = "foundation_product_catalog_subtitle";
        }

        public Command GotoProductDetailsCommand { get; protected set; }
        public Command ApplayCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            this.GotoProductDetailsCommand = this.CreateAsyncCommand(this.GotoProductDetails);
            this.ApplayCommand = this.CreateDelegateCommand<object>(this.OnApplay);
            base.InitiateCommands();
        }

        /// <summary>
        /// Hands CurrentProduct to the product calculator as navigation data. It returns false
        /// after the navigation completes, whatever the navigation outcome.
        /// </summary>
        protected virtual async Task<bool> OnApplay(object arg) 
        {
            var parametar = new ProductCalculatorNavigationParameter();
            parametar.Data = CurrentProduct;
            await this.NavigationService.NavigateToAsync<ProductCalculatorViewModel>(parametar);

            return await System.Threading.Tasks.Task.FromResult(false);
        }

        protected virtual async Task<bool> GotoProductDetails(object parametar)
        {
            if (countClickOnGotoProductDetails > 0)
                return false;

            try 
            {
                // The increment sits inside the try so the finally block always brings the counter
                // back to zero, even when a later step throws.
                countClickOnGotoProductDetails++;
                // The command parameter must be a DataObject<Product>, because the filter on the
                // next line reads CurrentProduct.Value.
                CurrentProduct = parametar as DataObject<Product>;
                // Keeps every product whose ProductCode differs from the selected one. For
                // example, A, B, C with B selected gives A, C.
                SubProductList = new RangedObservableCollection<DataObject<Product>>(ProductList.Where(t => t.Value.ProductCode != CurrentProduct.Value.ProductCode).AsEnumerable());
                SetSubPageTitles("foundation_product_catalog_subpagetitle", CurrentProduct.Value?.FamilyName ?? "");

                // Each lambda reads CurrentProduct when it is invoked, and each fetch writes its
                // results into that same DataObject.
                productDetailsTasks = new List<Func<Task<bool>>>()
                {
                    () => GetProductDocumentation(CurrentProduct),
                    () => GetProductBundledProducts(CurrentProduct),
                    () => GetProductConditions(CurrentProduct)
                };
                // The await keeps the busy counter raised until GetProductDetails has finished,
                // including the navigation.
                await Device.SetLoadingAsync(GetProductDetails);
            }
            finally 
            {
                countClickOnGotoProductDetails--;
            }
            // Returns true whenever loading completed without an exception. The result of
            // GetProductDetails is not inspected.
            return true;
        }

        protected virtual async Task<bool> GetProductDetails()
        {
            if (productDetailsTasks != null && productDetailsTasks.Any())
            {
                // All fetches start together and their bool results are ignored. An exception from
                // any of them propagates and skips the navigation below.
                await Task.WhenAll(productDetailsTasks.Select(t => t()));
            }
            // Navigates this same view model to the "ProductDetailsPage" sub page, which requires
            // App.Navigation to implement the wizard interface.
            var result = await ((INavigationServiceWizard<MultiPageViewModel>)App.Navigation).NavigateToAsync(this, "ProductDetailsPage");
            return result.Success;
        }

        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // Campaignid changes only when the key is present. Otherwise it keeps its previous
            // value.
            if (navigationParameters is object && navigationParameters.ContainsKey("Campaignid"))
            {
                Campaignid = navigationParameters.GetValue("Campaignid", string.Empty);
            }
            var dataService = App.ResolveService<IClientContactService>();
            await dataService?.GetDataAsync();
            return true;
        }

        public bool IsAutoAnimationRunning { get; set; }
        public bool IsUserInteractionRunning { get; set; }

        /// <summary>
        /// Each bindable property stores its value through GetValue/SetValue, keyed by the property
        /// name.
        /// </summary>
        public int CurrentIndex
        {
            get => GetValue<int>(nameof(CurrentIndex));
            set => SetValue(value, nameof(CurrentIndex));
        }

        public DataObject<Product> CurrentProduct
        {
            get => GetValue<DataObject<Product>>(nameof(CurrentProduct));
            set => SetValue(value, nameof(CurrentProduct));
        }

        public bool IsVisibleConfirmationActionInFooter
        {
            get => GetValue<bool>(nameof(IsVisibleConfirmationActionInFooter));
            set => SetValue<bool>(value, nameof(IsVisibleConfirmationActionInFooter));
        }

        public RangedObservableCollection<DataObject<Product>> ProductList
        {
            get => GetValue<RangedObservableCollection<DataObject<Product>>>(nameof(ProductList));
            set => SetValue(value, nameof(ProductList));
        }

        public RangedObservableCollection<DataObject<Product>> SubProductList
        {
            get => GetValue<RangedObservableCollection<DataObject<Product>>>(nameof(SubProductList));
            set => SetValue(value, nameof(SubProductList));
        }

        public override async Task<bool> StartAsync()
        {
            // A list already held in application state takes precedence. The API is called only
            // when none is stored.
            var productList = App.ResolveService<IApplicationState>()?.GetData<ProductList>();

            if (productList == null)
            {
                var parameter = new ProductsGetListUriParams();
                // Config values are split on commas without trimming, so "A,B" gives ["A","B"]
                // while "A, B" keeps the leading space in " B".
                parameter.Statuses = new List<string>(App.Config.FactoryConfig_Product_Catalog_Statuses.Split(','));
                parameter.Kinds = new List<string>(App.Config.FactoryConfig_Product_Catalog_Kinds.Split(','));
                parameter.ChannelCode = App.Config.FactoryConfig_Product_Catalog_ChannelCode;
                var response = await App.ResolveService<IApiClient>().GetAsync<ProductList, ProductsGetListUriParams>(
                    new RequestData<ProductsGetListUriParams>("v1/product/products", parameter));
                // When response.Data is null, the block below is skipped and only base.StartAsync
                // runs.
                productList = response.Data;
            }
            if (productList != null)
            {
                // Each product passes through TransfromToProductDataObject, which fills its
                // display keys.
                ProductList = productList.Products.ToRangedObservableDataCollection(TransfromToProductDataObject);

                List<Func<Task<bool>>> getProductImageTasks = new List<Func<Task<bool>>>();

                using (var enumerator = ProductList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        // The local is declared inside the loop, so each lambda captures its own
                        // product rather than the last one.
                        var item = enumerator.Current;
                        getProductImageTasks.Add(() => GetProductImage(item));
                    }
                }

                if (getProductImageTasks.Any())
                {
                    // Because of ConfigureAwait(false), the rest of StartAsync, including
                    // base.StartAsync, may continue off the UI thread.
                    await (Task.WhenAll(getProductImageTasks.Select(t => t()))).ConfigureAwait(false);
                }
            }

            return await base.StartAsync();
        }

        /// <summary>
        /// The Has flag is reset first, so a blank product code or an empty response leaves it
        /// false. Returns true only when the response carries data.
        /// </summary>
        protected virtual async Task<bool> GetProductDocumentation(DataObject<Product> data)
        {
            data["HasProductDocumentationList"] = false;
            var uriParams = new ProductsGetDocumentationUriParams()
            {
                ProductCode = data.Value?.ProductCode
            };
            if (!string.IsNullOrWhiteSpace(uriParams.ProductCode))
            {
                
                var response = await App.ResolveService<IApiClient>().GetAsync<ProductDocumentationList, ProductsGetDocumentationUriParams>(
                                    new RequestData<ProductsGetDocumentationUriParams>("v1/product/products/{product-code}/documentation", uriParams) { Refresh = true });
                if (response.HasData())
                {
                    // Sorted ascending by WorkItemPhase. A null list is stored as null.
                    data["ProductDocumentationList"] = response.Data.Documention?.OrderBy(t => t.WorkItemPhase)?.ToList();
                    // True only when at least one document was returned.
                    data["HasProductDocumentationList"] = response.Data.Documention?.Any() == true; ;
                }
                return response.HasData();
            }
            return false;
        }

        protected virtual async Task<bool> GetProductBundledProducts(DataObject<Product> data)
        {
            // Follows the same pattern as GetProductDocumentation: the flag is cleared first and
            // set only for a non-empty product list.
            data["HasBundledProductList"] = false;
            var uriParams = new ProductsGetBundledProductsUriParams()
            {
                ProductCode = data.Value?.ProductCode
            };
            if (!string.IsNullOrWhiteSpace(uriParams.ProductCode))
            {
                var response = await App.ResolveService<IApiClient>().GetAsync<BundledProductList, ProductsGetBundledProductsUriParams>(
                                    new RequestData<ProductsGetBundledProductsUriParams>("v1/product/products/{product-code}/bundled-products", uriParams) { Refresh = true });
                if (response.HasData())
                {
                    data["BundledProductList"] = response.Data.Products;
                    data["HasBundledProductList"] = response.Data.Products?.Any() == true; ;
                }
                return response.HasData();
            }
            return false;
        }

        /// <summary>
        /// Unlike the other two fetches, this one clears no keys first, so values from an earlier
        /// call remain when the code is blank or no data arrives.
        /// </summary>
        protected virtual async Task<bool> GetProductConditions(DataObject<Product> data)
        {
            var uriParams = new ProductsGetConditionsUriParams()
            {
                ProductCode = data.Value?.ProductCode
            };
            if (!string.IsNullOrWhiteSpace(uriParams.ProductCode))
            {
                var response = await App.ResolveService<IApiClient>().GetAsync<ProductConditions, ProductsGetConditionsUriParams>(
                                    new RequestData<ProductsGetConditionsUriParams>("v1/product/products/{product-code}/conditions", uriParams) { Refresh = true });
                if (response.HasData())
                {
                    data["Fees"] = response.Data.Fees;
                    // Each Has flag is true only for a non-empty collection. Null and empty both
                    // give false.
                    data["HasFees"] = response.Data.Fees?.Any() == true;
                    data["InterestRates"] = response.Data.InterestRates;
                    data["HasInterestRates"] = response.Data.InterestRates?.Any() == true;
                    data["Other"] = response.Data.Other;
                    data["HasOther"] = response.Data.Other?.Any() == true;
                }
                return response.HasData();
            }
            return false;
        }

        /// <summary>
        /// Mutates and returns the same object. A null Value leaves it untouched, and blank text
        /// fields get Global.GetUnknowValue() or fixed default text.
        /// </summary>
        protected virtual DataObject<Product> TransfromToProductDataObject(DataObject<Product> data)
        {
            if (data.Value is object)
            {
                // Name is trimmed, while Description is stored as given.
                data["Name"] = string.IsNullOrWhiteSpace(data.Value.Name) ? Global.GetUnknowValue() : data.Value.Name.Trim();
                data["Description"] = string.IsNullOrWhiteSpace(data.Value.Description) ? "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Suo enim quisque studio maxime ducitur. At enim sequor utilitatem. Tu vero, inquam, ducas licet, si sequetur; Experiamur igitur, inquit, etsi habet haec Stoicorum ratio difficilius quiddam et obscurius. Haec quo modo conveniant, non sane intellego." : data.Value.Description;

                // The Has flags are computed from the raw field before the default text is
                // applied. A blank MarketFeatures therefore gives HasMarketFeatures false even
                // though MarketFeatures itself receives text.
                data["HasMarketFeatures"] = string.IsNullOrWhiteSpace(data.Value.MarketFeatures) ? false : true;
                data["MarketFeatures"] = string.IsNullOrWhiteSpace(data.Value.MarketFeatures) ? "Safe online payment, Manage your account without visiting the Bank, NO ATM cash withdrawal fee" : data.Value.MarketFeatures;

                data["HasBenefitsInfo"] = string.IsNullOrWhiteSpace(data.Value.BenefitsInfo) ? false : true;
                data["BenefitsInfo"] = string.IsNullOrWhiteSpace(data.Value.BenefitsInfo) ? "Clients can open RSD current account with basic feature at the Bank branches or via website of the Bank, Opening of RSD current account with basic features is free of charge, Costs of maintenance of RSD current account with basic features is RSD 150 per month" : data.Value.BenefitsInfo;

                data["FamilyName"] = string.IsNullOrWhiteSpace(data.Value.FamilyName) ? Global.GetUnknowValue() : data.Value.FamilyName;
                data["PrimaryCurrency"] = string.IsNullOrWhiteSpace(data.Value.PrimaryCurrency) ? Global.GetUnknowValue() : data.Value.PrimaryCurrency;
                data["Status"] = string.IsNullOrWhiteSpace(data.Value.Status) ? Global.GetUnknowValue() : data.Value.Status;

                // For the nullable flags, null or false gives false and an empty label, and true
                // gives true and "Package". The same mapping applies to Recommended below.
                data["HasPackage"] = data.Value.IsPackage.HasValue && data.Value.IsPackage.Value;
                data["IsPackage"] = data.Value.IsPackage.HasValue ? (data.Value.IsPackage.Value ? "Package" : "") : "";

                data["HasRecommended"] = data.Value.IsRecommended.HasValue && data.Value.IsRecommended.Value;
                data["Recommended"] = data.Value.IsRecommended.HasValue ? (data.Value.IsRecommended.Value ? "Recommended" : "") : "";
            }
            return data;
        }

        /// <summary>
        /// File name shown when no cover image can be obtained.
        /// </summary>
        protected string fallback_img => App.Resources.TryGetValue("Banner", "_DEM_banner_eng.png");

        public string ProductsGetDocumentationUriParams { get; protected set; }

        /// <summary>
        /// Looks in App.Cache, then in cachedImages, then downloads. It returns true when an image
        /// came from either cache or a download, and false when the fallback file is used.
        /// </summary>
        protected virtual async Task<bool> GetProductImage(DataObject<Product> data)
        {
            string imageBase64;
            string folder = App.Config.FactoryConfig_Get_Image_Folder;
            string id = data.Value.CoverImageUrl;

            ImageSource imageSource = null;
            if (!string.IsNullOrWhiteSpace(id) && App.Cache.TryGetValue(id, out imageBase64))
            {
                // The stream factory decodes the base64 text again each time the image source asks
                // for a stream.
                imageSource = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(imageBase64)));
                data["MainImageSource"] = imageSource;
                return true;
            }

            // A hit here skips the download and reaches the final return with imageSource set, so
            // the method returns true.
            if (!string.IsNullOrWhiteSpace(id) && cachedImages.TryGetValue(id, out imageSource))
            {
                data["MainImageSource"] = imageSource;
            }
            else
            {
                ResponseData<DownloadResult> response = null;

                // With a blank id no request is made, response stays null, and the fallback file
                // is used.
                if (!string.IsNullOrWhiteSpace(id))
                {
                    response = await App.ResolveService<IApiClient>().GetAsync<DownloadResult, EmptyRequest>(
                                                        new RequestData<EmptyRequest>($"v1/content/{App.Config.FactoryConfig_Get_Content_Folder}/{folder}/{id}/", new EmptyRequest()));
                }

                if (response is object && response.HasData() && response.Data.Content!=null)
                {
                    imageSource = ImageSource.FromStream(() => new MemoryStream(response.Data.Content));
                    // The base64 copy expires after one day. While it is present, later calls take
                    // the first branch without downloading.
                    App.Cache.AddOrUpdate(id, Convert.ToBase64String(response.Data.Content), TimeSpan.FromDays(1));
                    
                    // Replaces any existing entry for the id with the new source. The returned
                    // value is discarded.
                    _ = cachedImages.AddOrUpdate(
                                    id,
                                    imageSource,
                                    (oldkey, oldvalue) => imageSource
                                );
                    data["MainImageSource"] = imageSource;
                }
                else
                {
                    // imageSource stays null here, so the method returns false even though an
                    // image is shown.
                    data["MainImageSource"] = ImageSource.FromFile(fallback_img);
                }
            }

            return imageSource != null;
        }

         /// <summary>
         /// Static, so it is shared by all instances for the life of the process. A
         /// ConcurrentDictionary is used because the image tasks in StartAsync run concurrently.
         /// </summary>
         protected static ConcurrentDictionary<string, ImageSource> cachedImages = new ConcurrentDictionary<string, ImageSource>();
    }
}

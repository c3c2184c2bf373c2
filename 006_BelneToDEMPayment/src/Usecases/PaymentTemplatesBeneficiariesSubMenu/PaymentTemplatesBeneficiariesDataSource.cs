/*
 * Loads pages of personal and public payment beneficiaries from two REST list endpoints and turns
 * each into a TemplateBeneficiaryCollectionData bound to a shared dialog command. Both data
 * sources build a request from the options' paging, sorting and field filters, copy the response's
 * paging counters into the base class, then download every beneficiary's image concurrently. Image
 * requests combine the configured content folder with the beneficiary's ImageUrl, successful
 * downloads are cached as base64 for a day, and the bundled _DEM_acc1.png file is the placeholder.
 * The personal source collects the images and attaches them when it builds items, while the public
 * source builds items first and lets each download set its own item's image.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using Xamarin.Forms;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    /// <summary>
    /// Serves beneficiaries from the personal-beneficiaries endpoint; the path given to the base
    /// constructor is the uri used by InnerExecuteAsync.
    /// </summary>
    public class PersonalBeneficiaryDataSource : ListDataSource<TemplateBeneficiaryCollectionData, PaymentTemplatesBeneficiariesDataOptions, PaymentBeneficiaryUriParams>
    {
        /// <summary>
        /// Passed to every produced item so that selecting a beneficiary can open a dialog.
        /// </summary>
        protected Command _openDialogCommand;
        protected readonly IConfiguration config;
        protected readonly ICache cache;

        public PersonalBeneficiaryDataSource(IApiClient apiClient, IConfiguration config, ICache cache, Command openDialogCommand) : base(apiClient, "v1/payment/personal-beneficiaries")
        {
            _openDialogCommand = openDialogCommand;
            this.config = config;
            this.cache = cache;
        }

        /// <summary>
        /// Fetches one page, records its paging counters and returns one item per beneficiary in
        /// response order, or null when the response or its item list is missing.
        /// </summary>
        protected override async Task<List<TemplateBeneficiaryCollectionData>> InnerExecuteAsync(PaymentTemplatesBeneficiariesDataOptions options)
        {
            Guard.ArgumentNotNull(apiClient, "apiClient");

            // Only the personal URI parameters from options.Request are sent; paging, sorting and
            // include/exclude field sets come from the base class helpers.
            RequestData<PersonalBeneficiariesGetListUriParams> requestData = new RequestData<PersonalBeneficiariesGetListUriParams>(uri, options.Request.PersonalBeneficiariesGetListUriParams)
            {
                Paging = GetPaging(options),
                Sorting = GetSorting(options),
                Include = GetIncludeFields(options),
                Exclude = GetExcludeFields(options)
            };

            var apiResult = await apiClient.GetAsync<BeneficiaryList, PersonalBeneficiariesGetListUriParams>(requestData);
            // A missing result gives the caller null rather than an empty list.
            if (apiResult == null || apiResult.Data?.Items == null)
            {
                return null;
            }

            ImageSource imageSource = ImageSource.FromFile("_DEM_acc1.png");
            ImageSource[] images = new ImageSource[0];
            if (apiResult.Data.Items != null)
            {
                List<Beneficiary> beneficiaryList = apiResult.Data.Items;
                // Downloads are held as deferred functions so that none starts until all are
                // created, after which they run together.
                List<Func<Task<ImageSource>>> imageDownloadTasks = new List<Func<Task<ImageSource>>>();
                foreach (var item in beneficiaryList)
                {
                    imageDownloadTasks.Add(async () =>
                    {
                        return await GetBeneficiaryImage(item).ConfigureAwait(false);
                    });

                    var result = new TemplateBeneficiaryCollectionData(item, _openDialogCommand,
                        typeof(PublicBeneficiaryDataSource).Name, imageSource);
                };

                if (imageDownloadTasks.Any())
                {
                    // Task.WhenAll returns results in input order, so images[i] belongs to
                    // Items[i].
                    images = await Task.WhenAll(imageDownloadTasks.Select((t) => t.Invoke())).ConfigureAwait(false);
                }
            }

            CurrentPage = apiResult.Data.Page;
            PageSize = apiResult.Data.PageSize;
            TotalPages = apiResult.Data.TotalPages;
            TotalCount = apiResult.Data.TotalCount;

            // Example: three beneficiaries yield a three-element images array and each item gets
            // its own image; for an empty page, images stays empty and no items are built, and the
            // index check falls back to the placeholder for any index past the array.
            return apiResult.Data.Items.Select((x, i) => new TemplateBeneficiaryCollectionData(x, _openDialogCommand,
                typeof(PersonalBeneficiaryDataSource).Name, i < images.Length ? images[i] : imageSource)).ToList();
        }

        /// <summary>
        /// Requests the image bytes, then decodes a cached base64 copy if the uri has one; a
        /// successful download is cached for one day and becomes the returned image, otherwise the
        /// placeholder file is returned, so the result is never null.
        /// </summary>
        public async Task<ImageSource> GetBeneficiaryImage(Beneficiary data)
        {
            string uri = GetImageUri(data);
            var result = await apiClient.GetByteArrayAsync(uri);
            ImageSource imageSource;
            // The uri null check comes first because GetImageUri returns null when either part is
            // blank.
            if (uri != null && cache.TryGetValue<string>(uri, out string imageBase64))
            {
                imageSource = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(imageBase64)));
            };

            if (result.HasData())
            {
                cache?.AddOrUpdate(uri, Convert.ToBase64String(result.Data), TimeSpan.FromDays(1));
                imageSource = ImageSource.FromStream(() => new MemoryStream(result.Data));
            }
            else
            {
                imageSource = ImageSource.FromFile("_DEM_acc1.png");
            }

            return imageSource;
        }

        /// <summary>
        /// Returns null when the beneficiary, its ImageUrl or the configured content folder is
        /// missing or whitespace; for folder f and ImageUrl abc the result is
        /// v1/content/f/documents/abc/ with a trailing slash.
        /// </summary>
        protected string GetImageUri(Beneficiary data)
        {
            if (string.IsNullOrWhiteSpace(data?.ImageUrl) || string.IsNullOrWhiteSpace(config.FactoryConfig_Get_Content_Folder))
            {
                return null;
            }

            return $"v1/content/{config.FactoryConfig_Get_Content_Folder}/documents/{data.ImageUrl}/";
        }

    }

    /// <summary>
    /// Follows the same request flow as the personal source against the public-beneficiaries
    /// endpoint, but writes images into the returned items instead of collecting them.
    /// </summary>
    public class PublicBeneficiaryDataSource : ListDataSource<TemplateBeneficiaryCollectionData, PaymentTemplatesBeneficiariesDataOptions, PaymentBeneficiaryUriParams>
    {
        protected Command _openDialogCommand;
        protected readonly IConfiguration config;
        protected readonly ICache cache;


        public PublicBeneficiaryDataSource(IApiClient apiClient, IConfiguration config, ICache cache, Command openDialogCommand) : base(apiClient, "v1/payment/public-beneficiaries")
        {
            _openDialogCommand = openDialogCommand;
            this.config = config;
            this.cache = cache;

        }

        protected override async Task<List<TemplateBeneficiaryCollectionData>> InnerExecuteAsync(PaymentTemplatesBeneficiariesDataOptions options)
        {
            Guard.ArgumentNotNull(apiClient, "apiClient");

            RequestData<PublicBeneficiariesGetListUriParams> requestData = new RequestData<PublicBeneficiariesGetListUriParams>(uri, options.Request.PublicBeneficiariesGetListUriParams)
            {
                Paging = GetPaging(options),
                Sorting = GetSorting(options),
                Include = GetIncludeFields(options),
                Exclude = GetExcludeFields(options)
            };

            var apiResult = await apiClient.GetAsync<BeneficiaryList, PublicBeneficiariesGetListUriParams>(requestData);

            if (apiResult == null || apiResult.Data?.Items == null) return null;

            // Paging counters are set here, before any image is fetched.
            CurrentPage = apiResult.Data.Page;
            PageSize = apiResult.Data.PageSize;
            TotalPages = apiResult.Data.TotalPages;
            TotalCount = apiResult.Data.TotalCount;

            ImageSource imageSource = ImageSource.FromFile("_DEM_acc1.png");
            List<TemplateBeneficiaryCollectionData> items = new List<TemplateBeneficiaryCollectionData>();
            if (apiResult.Data.Items != null)
            {
                List<Beneficiary> beneficiaryList = apiResult.Data.Items;
                List<Func<Task<bool>>> imageDownloadTasks = new List<Func<Task<bool>>>();
                foreach (var item in beneficiaryList)
                {
                    // Each item starts with the shared placeholder, so it has an image even if its
                    // download returns no data.
                    var obj = new TemplateBeneficiaryCollectionData(item, _openDialogCommand,
                        typeof(PublicBeneficiaryDataSource).Name, imageSource);
                    items.Add(obj);
                    imageDownloadTasks.Add(() => GetBeneficiaryImage(obj));
                }

                if (imageDownloadTasks.Any())
                {
                    // Awaiting here means every item's ImageSource has been replaced by the
                    // download or the fallback before the list is returned.
                    await Task.WhenAll(imageDownloadTasks.Select((t) => t.Invoke())).ConfigureAwait(false);
                }
            }


            return items;
        }

        /// <summary>
        /// Sets data.ImageSource from the downloaded bytes or from the placeholder file; the
        /// returned flag is true only when the cache already held an entry for the uri, not when
        /// the download succeeded.
        /// </summary>
        public virtual async Task<bool> GetBeneficiaryImage(TemplateBeneficiaryCollectionData data)
        {
            ImageSource imageSource = null;
            string uri = GetImageUri(data.BeneficiaryInstance);
            var result = await apiClient.GetByteArrayAsync(uri);

            if (uri != null && cache.TryGetValue<string>(uri, out string imageBase64))
            {
                imageSource = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(imageBase64)));
            }

            if (result.HasData())
            {
                // Stores the bytes as base64 under the request uri with a one-day lifetime, the
                // same key that is read above.
                this.cache?.AddOrUpdate(uri, Convert.ToBase64String(result.Data), TimeSpan.FromDays(1));
                data.ImageSource = ImageSource.FromStream(() => new MemoryStream(result.Data));
            }
            else
            {
                data.ImageSource = ImageSource.FromFile("_DEM_acc1.png");
            }

            return imageSource != null;
        }

        /// <summary>
        /// Builds the uri by the same rules as the personal source's GetImageUri.
        /// </summary>
        protected string GetImageUri(Beneficiary data)
        {
            if (string.IsNullOrWhiteSpace(data?.ImageUrl) || string.IsNullOrWhiteSpace(config.FactoryConfig_Get_Content_Folder))
            {
                return null;
            }

            return $"v1/content/{config.FactoryConfig_Get_Content_Folder}/documents/{data.ImageUrl}/";
        }
    }
}

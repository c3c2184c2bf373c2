/*
 * Shows a per-user banner ad image that is fetched from an ad server and falls back to a bundled
 * image. The ad URL comes from configuration, with placeholders such as the user's name and
 * account balance replaced by URL-encoded values. The server's XML reply becomes a ServerAd; its
 * creative URL becomes the image, and the ad is cached per user for one day so later loads skip
 * the request. A change of the session's account triggers a reload, and tapping the banner opens
 * the product catalog, filtered by the ad's campaign when one was loaded.
 */
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Collections.Generic;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using Xamarin.Forms;
using BelneTo.DEM.Core.Models;
using System.Net.Http;
using System.Net.Http.Headers;

namespace BelneTo.DEM.Foundation.Widgets.BannerAdWidget
{
    public class BannerAdWidgetViewModel : WidgetViewModel<BannerAdWidgetView, ImageSource>
    {
        public override ViewType WidgetType => ViewType.Widget;
        /// <summary>
        /// Uses the "Banner" application resource if present, otherwise the bundled default image
        /// file.
        /// </summary>
        protected string fallback_img = Application.Current.Resources.TryGetValue("Banner", "_DEM_banner_eng.png");
        protected bool IsMessagingCenterSubscribed = false;
        protected DataObject<Account> CurrentAccount = null;
        /// <summary>
        /// Maps a literal placeholder, braces included, to a function that returns its already
        /// URL-encoded value.
        /// </summary>
        public Dictionary<string, System.Func<string>> uriParamas = new Dictionary<string, System.Func<string>>();
         
        protected ServerAd serverAd = null;
        public BannerAdWidgetViewModel()
        {
            // The current account feeds the balance placeholders; with no account in the session
            // they fall back to "0".
            Account session_account = App.Session.GetData<Account>();
            if (session_account != null)
            {
                var account_service = App.ResolveService<IAccountService>();
                CurrentAccount = account_service?.GetDataObject(session_account);
            }
            // On an account change the new account is stored before reloading, so the ad request
            // carries the new account's values.
            if (!this.IsMessagingCenterSubscribed)
            {
                // Subscribe to account change message
                Xamarin.Forms.MessagingCenter.Subscribe<ISessionState, SelectionAccountChangeEventArgs>
                    (this, Global.MESSAGE_EVENT_SESSION_DATA_ACCOUNT_CHANGED,
                        async (ISessionState sender, SelectionAccountChangeEventArgs args) =>
                        {
                            CurrentAccount = args.NewValue;
                            await this.LoadAsync();
                        }, null);
                this.IsMessagingCenterSubscribed = true;
            }
            uriParamas = new Dictionary<string, System.Func<string>>()
            {
                {"{UserFullName}",GetUserFullName},
                {"{AvailableBalance}", GetAvailableBalance },
                {"{AmountCurrency}", GetAmountCurrency }
            };
            // A cached ad shows at once; if its creative URL is blank, BannerAd stays unset until
            // LoadAsync runs.
            if(base.App.Cache.TryGetValue(GetCacheKey(), out serverAd))
            {
                if (!string.IsNullOrWhiteSpace(serverAd.CreativeUrl))
                    BannerAd = new UriImageSource() { Uri = new System.Uri(serverAd.CreativeUrl) };
            }
            else
            {
                BannerAd = ImageSource.FromFile(fallback_img);
            }
        }
        public virtual void AddOrUpdateUriParam(string key, System.Func<string> converter)
        {
            // Removing before adding lets a caller replace a built-in converter, such as
            // "{UserFullName}", without a duplicate key exception.
            if(uriParamas.ContainsKey(key))
            {
                uriParamas.Remove(key);
            }
            uriParamas.Add(key, converter);
        }
        protected virtual string GetUserFullName()
        {
            return WebUtility.UrlEncode(base.App.Session.User.GetFullName());
        }
        protected virtual string GetAvailableBalance()
        {
            // For an AvailableAmount of "1 250.00" this returns "1+250.00", because UrlEncode
            // writes spaces as '+'.
            string amountString =  CurrentAccount?.GetPropertyValue<string>("AvailableAmount");
                
            return WebUtility.UrlEncode(amountString ?? "0");
        }
        protected virtual string GetAmountCurrency()
        {
            string amountString = CurrentAccount?.GetPropertyValue<string>("AvailableBalance");

            return WebUtility.UrlEncode(amountString ?? "0");
        }
        public Command GotoBannerAdCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            GotoBannerAdCommand = CreateDelegateCommand<object>(GotoBannerAd);
        }

        protected virtual async Task GotoBannerAd(object arg)
        {
            string uri = "ProductCatalogViewModel";
            // For a Campaignid of 42 the route becomes "ProductCatalogViewModel?Campaignid=42";
            // with no ad, the catalog opens unfiltered.
            if(serverAd!=null)
                uri += $"?Campaignid={serverAd.Campaignid}";
            await base.App.Navigation.NavigateToAsync(NavigationUriParser.Parse(uri));
        }

        public ImageSource BannerAd
        {
            get => GetValue<ImageSource>("BannerAd");
            set => SetValue(value,"BannerAd");
        }

        /// <summary>
        /// The key includes the user id, so each user keeps a separate cached ad.
        /// </summary>
        protected virtual string GetCacheKey() => $"BannerAd{base.App.Session.UserId}";
        public override async Task<bool> LoadAsync()
        {
            string cacheKey = GetCacheKey();
            // A cache hit with a blank creative URL falls through to a fresh request instead of
            // showing nothing.
            if(base.App.Cache.TryGetValue(cacheKey, out serverAd))
            {
                if (!string.IsNullOrWhiteSpace(serverAd.CreativeUrl))
                {
                    BannerAd = new UriImageSource() { Uri = new System.Uri(serverAd.CreativeUrl) };
                    return true;
                }
            }
            var image = await LoadBannerFromAd();
            // Only an ad whose creative URL parses as an absolute URI is cached, so a bad entry
            // cannot be reused for the day.
            if(serverAd!=null && !string.IsNullOrWhiteSpace(serverAd.CreativeUrl)
                && System.Uri.TryCreate(serverAd.CreativeUrl, System.UriKind.Absolute, out System.Uri creativeUri))
                base.App.Cache.AddOrUpdate(cacheKey, serverAd, System.TimeSpan.FromDays(1));
            BannerAd = image;
            return true;
        }

        protected virtual string GetBannerUri()
        {
            string uri = base.App.Config.FactoryConfig_Banner_Add_Url;
            foreach (string param in this.uriParamas.Keys)
            {
                try
                {
                    // A placeholder missing from the configured URL is skipped; one whose value is
                    // blank stays in the URL unreplaced.
                    if (!string.IsNullOrWhiteSpace(param) && uri.Contains(param))
                    {
                        string value = uriParamas[param]?.Invoke();
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            uri = uri.Replace(param, value);
                        }
                    }
                }
                catch { }
            }
            return uri;
        }

        protected virtual async Task<ImageSource> LoadBannerFromAd()
        {
            string imageUri = string.Empty;
            int num = 0;
            // Redirects are turned off so a 3xx reply can be seen and end the retry loop.
            using (HttpClientHandler handler = new HttpClientHandler { AllowAutoRedirect = false })
            using (HttpClient client = new HttpClient(handler))
            {
                try
                {
                    handler.AllowAutoRedirect = false;
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("text/xml"));
                    string uri = this.GetBannerUri();
                    if (!string.IsNullOrWhiteSpace(uri))
                    {
                        // Up to five requests are made; the loop stops early once an ad with a
                        // click URL arrives or the server answers with a 3xx status.
                        for (; num < 5; num++)
                        {
                            var result = await client.GetAsync(uri);
                            if (result.IsSuccessStatusCode)
                            {
                                string stringAdServer = await result.Content.ReadAsStringAsync();
                                XmlSerializer serializer = new XmlSerializer(typeof(ServerAd));
                                using (XmlReader reader = XmlReader.Create(await result.Content.ReadAsStreamAsync()))
                                {
                                    // The XML body is deserialized into the serverAd field, which
                                    // LoadAsync then caches and GotoBannerAd uses for the campaign
                                    // id.
                                    this.serverAd = (ServerAd)serializer.Deserialize(reader);
                                }
                            }
                            if (this.serverAd != null && !string.IsNullOrWhiteSpace(this.serverAd.ClickUrl))
                            {
                                imageUri = serverAd.CreativeUrl;
                                break;
                            }
                            else
                            {
                                int status = (int)result.StatusCode;
                                if (status >= 300 && status <= 399)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    // Network and XML errors are logged, and the method falls back to the bundled
                    // image below.
                    base.App.Logger.Log(ADebugLevel.Exception, "LoadBanner", exc);
                }
            }
            try
            {
                // A blank creative URL gives the fallback image; a malformed one makes the Uri
                // constructor throw, which also gives the fallback.
                if (!string.IsNullOrWhiteSpace(imageUri))
                {
                    return new UriImageSource()
                    {
                        Uri = new System.Uri(imageUri)
                    };
                }
                return ImageSource.FromFile(fallback_img);
            }
            catch (System.Exception)
            {
                return ImageSource.FromFile(fallback_img);
            }
        }

        /// <summary>
        /// Asks for HTML and takes the image address from the Location header of the reply, not
        /// from an XML body.
        /// </summary>
        protected virtual async Task<ImageSource> LoadBanner()
        {
            string imageUri = string.Empty;
            int num = 0;
            using (HttpClientHandler handler = new HttpClientHandler { AllowAutoRedirect = false })
            using (HttpClient client = new HttpClient(handler))
            {
                try
                {
                    handler.AllowAutoRedirect = false;
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("text/html"));
                    string uri = this.GetBannerUri();
                    if (!string.IsNullOrWhiteSpace(uri))
                    {
                        for (; num < 5; num++)
                        {
                            var result = await client.GetAsync(uri);
                            // A reply with a Location header gives the image URI at once; a 3xx
                            // reply without one ends the attempts with no image.
                            if (result.Headers.Location != null)
                            {
                                imageUri = result.Headers.Location?.AbsoluteUri;
                                break;
                            }
                            else
                            {
                                int status = (int)result.StatusCode;
                                if (status >= 300 && status <= 399)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    base.App.Logger.Log(ADebugLevel.Exception, "LoadBanner", exc);
                }
            }
            try
            {
                // Same fallback rule as LoadBannerFromAd: a blank or unparseable URI gives the
                // bundled image.
                if (!string.IsNullOrWhiteSpace(imageUri))
                {
                    return new UriImageSource()
                    {
                        Uri = new System.Uri(imageUri)
                    };
                }
                return ImageSource.FromFile(fallback_img);
            }
            catch (System.Exception)
            {
                return ImageSource.FromFile(fallback_img);
            }
        }
    }
}

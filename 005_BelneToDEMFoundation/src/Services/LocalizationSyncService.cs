/*
 * Fetches the translation strings changed since a stored timestamp for each configured language,
 * pushes them into the translation store, and then moves the timestamp forward. The timestamp
 * lives in the cache under one key shared by all instances, built once from application name, id
 * and Method. The constructor seeds it with the application's start sync date if it is absent.
 * SyncAsync gets an access token, requests each language with the same timestamp, and afterwards
 * stores the newest item time seen across all languages.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Services;
using ITranslation = BelneTo.DEM.Core.ITranslation;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.DialogAPI.DataContracts.Models.LocalizationStrings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BelneTo.DEM.Foundation.Services
{
  public class LocalizationSyncService : ISyncService
  {
    protected readonly IConfiguration config;
    protected readonly ICache cache;
    protected readonly IDebugService logger;
    protected readonly IConnectivity connection;
    protected readonly ITranslation translation;
    protected readonly IApplicationInfo appInfo;
    protected readonly ITokenManager tokenManager;
    public string Method { get => Global.SYNC_LOCALIZATION_SERVICE_METHOD_NAME; }
    public int Priority => 20;

    /// <summary>
    /// Static, so every instance reads and writes the same cache entry; only the first constructor
    /// that sees application info sets it.
    /// </summary>
    protected static string lastUsedKey;

    public LocalizationSyncService(IConfiguration config, ITranslation translation, ICache cache, IDebugService logger, IConnectivity connection,
      IApplicationProvider applicationProvider, ITokenManager tokenManager)
    {
      this.config = config;
      this.cache = cache;
      this.logger = logger;
      this.connection = connection;
      this.translation = translation;
      this.tokenManager = tokenManager;
      this.appInfo = applicationProvider.Current;

      if (appInfo != null)
      {
        if (lastUsedKey == null)
        {
          // For example, name "App", id "7" and method "M" give "App_7_M_Sync_Service".
          lastUsedKey = appInfo.ApplicationName + "_" + appInfo.ApplicationId + "_" + Method + "_Sync_Service";
        }

        // Runs off the constructor thread; SyncAsync can start before this seeds the timestamp,
        // but the key is already set above.
        Task.Run(() =>
      {
        if (!cache.TryGetValue(lastUsedKey, out string _lastUsed))
        {
          // Stored with the longest possible lifetime, and only when no value exists yet, so a
          // timestamp saved by an earlier sync is kept.
          cache.AddOrUpdate(lastUsedKey, appInfo.ApplicationStartSyncDate, TimeSpan.MaxValue);
        }
      });
      }
    }

    public virtual async Task SyncAsync()
    {
      ClientInvocationContext ctx = new ClientInvocationContext
      {
        APIUrl = config.FactoryConfig_API_Endpoint,
        PreferredClientCulture = config.FactoryConfig_API_ClientCulture,
        ApplicationAccessToken = await tokenManager.GetTokenAsync()
      };

      cache.TryGetValue(lastUsedKey, out string lastUsed);

      using (RequestService rs = new RequestService(config, cache, logger, ctx, connection))
      {
        // A blank or missing cached value falls back to the start sync date, and this one
        // timestamp is used for every language in the pass.
        var syncTimestamp = string.IsNullOrWhiteSpace(lastUsed) ? appInfo.ApplicationStartSyncDate : lastUsed;
        List<DateTime> maxDateTimeLIst = new List<DateTime>();

        foreach (KeyValuePair<string, string> items in config.FactoryConfig_SupportedLanguages)
        {
          var lang = items.Value;
          var list = await rs.GetAsync<LocalizedValueList>($"v1/dialog/localization/{lang}?sync-timestamp={syncTimestamp}", false);

          // A language is used only if at least one item has a non-blank SyncTimestamp; otherwise
          // it is skipped and adds nothing to the list of maximums.
          if (list.HasData() && list.Data.Items != null && list.Data.Items.Where(t => !string.IsNullOrWhiteSpace(t.SyncTimestamp)).Any())
          {
            try
            {
              // ToDictionary throws on a duplicate LocalizationKeyId, which lands in the outer
              // catch, so that language is neither updated nor counted toward the new timestamp.
              var tranlsateDictionary = list.Data.Items?.Select(t => new KeyValuePair<string, string>(t.LocalizationKeyId, t.Value)).ToDictionary(x => x.Key, x => x.Value);
              // Passes the timestamp the request used, not the newest item time.
              translation.Update(lang, tranlsateDictionary, syncTimestamp);

              try
              {
                // If ToDateTime throws here, the translations for this language are already
                // applied, but it adds no maximum to the list.
                var maxDateTime = list.Data.Items
                  .Where(t => !string.IsNullOrWhiteSpace(t.SyncTimestamp))
                  .Select(t => t.SyncTimestamp.ToDateTime())
                  .Max();

                maxDateTimeLIst.Add(maxDateTime);

              }
              catch (Exception ex)
              {
                logger.Log(ADebugLevel.Error, "maxDateTime", ex);
              }
            }
            catch (Exception ex)
            {
              logger.Log(ADebugLevel.Error, "Update Translation Dictionary", ex);
            }
          }
        }

        if (maxDateTimeLIst != null && maxDateTimeLIst.Any())
        {
          // The next sync starts at the newest item across all languages, e.g. 10:00:00, so
          // changes made just after it are still fetched. If nothing was received, the old
          // timestamp stays.
          cache.AddOrUpdate(lastUsedKey, maxDateTimeLIst.Max().ToLoggerDateTimeString(), TimeSpan.MaxValue);
        }
      }
    }
  }
}

/*
 * Collects application-wide constant strings and numbers: theme names, transfer and exchange kind
 * identifiers, URI parts, cache, secure-storage and user-settings keys, message event names,
 * navigation parameter names, exit codes and direct-debit kinds. The const members are copied into
 * calling code at compile time, so changing one requires every dependent assembly to be rebuilt.
 * The static readonly fields are read at run time.
 */
namespace BelneTo.DEM.Core
{
    public static class Global
    {
        /// <summary>
        /// AnimationSpeed is the only uint constant; the other numeric values are static readonly
        /// int fields.
        /// </summary>
        public const uint AnimationSpeed = 200;
        public const string THEME_NAME_DARK = "dark";
        public const string THEME_NAME_LIGTH = "light";

        /// <summary>
        /// These kind identifiers are const, so they can be used as switch case labels and
        /// attribute arguments, unlike the static readonly fields below.
        /// </summary>
        public const string TRANSFER_CROSS_BORDER = "cross-border-transfer";
        public const string TRANSFER_CREDIT = "credit-transfer";
        public const string TRANSFER_BALANCE = "balance-transfer";
        public const string TRANSFER_BALANCE_TO = "balance-transfer-to";
        public const string TRANSFER_P2P = "p2p-transfer";
        public const string TRANSFER_NONRESIDENT = "nonresident-transfer";
        public const string TRANSFER_TOPUP = "topup-transfer";
        public const string PAYMENT_BILL = "bill-payment";
        public const string EXCHANGE_CONVERSION = "exchange-conversion";
        public const string EXCHANGE_PURCHASE_TO = "exchange-purchase-to";
        public const string EXCHANGE_PURCHASE_FROM = "exchange-purchase-from";
        public const string EXCHANGE_SELL_TO = "exchange-sell-to";
        public const string EXCHANGE_SELL_FROM = "exchange-sell-from";

        public static readonly string URI_APP_SCHEME = "mobileApp";
        public static readonly string URI_APP_AUTHORITY = "dem";
        /// <summary>
        /// Kept private and exposed only through GetUnknowValue, so callers cannot reference the
        /// field directly.
        /// </summary>
        private static readonly string UNKNOW_VALUE = "---";
        public static readonly string CACHE_KEY_APP_LANGUAGES = "ApplicationLanguages";
        public static readonly string CACHE_KEY_APP_LAST_USED_LANGUAGE = "ApplicationLastUsedLanguage";
        public static readonly string CACHE_KEY_TYPE_CATALOG = "type_catalog";
        public static readonly string CACHE_KEY_CONFIGURATION = "ApplicationConfiguration";
        public static readonly string CACHE_KEY_TRANSLATION = "DemApplicationTranslation";
        public static readonly string CACHE_KEY_USER_PROFILE_PICTURE = "DemApplicationUserProfilePicture";
        public static readonly string SYNC_LOCALIZATION_SERVICE_METHOD_NAME = "GetLocalization";
        /// <summary>
        /// The SECURESTORAGE_ prefix sets the push-notification token key apart from the CACHE_KEY_
        /// names above.
        /// </summary>
        public static readonly string SECURESTORAGE_KEY_PUSH_NOTIFICATION_TOKEN = "PUSH_NOTIFICATION_TOKEN";
        public static readonly string MESSAGE_EVENT_TRANSLATION_LANGUAGE_CHANGED = "TranslationLanguageChanged";
        public static readonly string MESSAGE_EVENT_ELEMENT_KEYBORAD = "PinInputEntryBox";
        public static readonly string MESSAGE_EVENT_SESSION_DATA_ACCOUNT_CHANGED = "SessionDataAccountChanged";
        public static readonly string MESSAGE_EVENT_WIDGET_MANAGEMENT_REFRESH = "WidgetManagmentRefresh";
        public static readonly string MESSAGE_EVENT_APP_LAUNCHED_FROM_DEEP_LINK = "AppLaunchedFromDeepLink";
        public static readonly string MESSAGE_EVENT_DOWNLOAD_PROGRESS_UPDATED = "DownloadProgressUpdated";
        public static readonly string MESSAGE_EVENT_THEME_CHANGED = "ThemeChanged";
        /// <summary>
        /// Only this navigation parameter name carries the KNOWN_ prefix; the rest use
        /// NAVIGATION_PARAMETERS_ alone, so search for both prefixes when looking for usages.
        /// </summary>
        public static readonly string KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER = "AccountNumber";
        public static readonly string NAVIGATION_PARAMETERS_ACCOUNT_NUMBER_TO = "AccountNumberTo";
        public static readonly string NAVIGATION_PARAMETERS_AMOUNT = "Amount";
        public static readonly string NAVIGATION_PARAMETERS_ACTIVATE = "Activate";
        public static readonly string NAVIGATION_PARAMETERS_EXIT_CODE = "ExitCode";
        // exit coodes
        public static readonly int EXIT_CODE_AUTOMATIC_LOGOUT = 1000;
        /// <summary>
        /// Exit codes are plain int fields with no enum, so code that compares them should use
        /// these fields to stay consistent.
        /// </summary>
        public static readonly int EXIT_CODE_USER_LOGOUT = 10;
        public static readonly int EXIT_CODE_DEVICE_BLOCKED = 900;
        
        // direct debit
        public static readonly string DIRECT_DEBIT_BILLS = "bills";
        public static readonly string DIRECT_DEBIT_SUBSCRIPTIONS = "subscriptions";

        public static readonly string USER_SETTINGS_KEY_LAST_USED_ACCOUNT_NUMBER = "UserLastUsedAccountNumber";
        public static readonly string USER_SETTINGS_KEY_LAST_USED_ACCOUNT_KIND = "UserLastUsedAccountKind";
        public static readonly string USER_SETTINGS_KEY_LAST_USED_ACCOUNT_CURRENCY = "UserLastUsedAccountCurrency";
        public static readonly string USER_SETTINGS_KEY_USER_VISIT = "UserVistCount";
        public static readonly string USER_SETTINGS_KEY_WIDGET_MANAGEMENT = "UserWidgetManagement";


        /// <summary>
        /// Returns the private placeholder value, the same string on every call.
        /// </summary>
        public static string GetUnknowValue()
        {
            return UNKNOW_VALUE;
        }
    }
}

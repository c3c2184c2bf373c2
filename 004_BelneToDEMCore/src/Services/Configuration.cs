/*
 * Typed settings for the whole app. Every property reads its value through the base GetValue, with
 * the default written beside it. All of them are virtual, so a derived configuration can replace
 * single values and leave the rest alone. The only logic beyond these reads is
 * ResolveAuthorizationType. It joins the configured authorization kind with the fixed list of
 * kinds the dialog serves, so the two must be kept in step. Several pairs of settings depend on
 * each other's defaults, such as the default language and the supported languages, and the minimum
 * and maximum PIN lengths.
 */
using System.Collections.Generic;
using Plugin.Permissions.Abstractions;
using Xamarin.Essentials;

namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// The application settings. Each property reads the value loaded under its own name and
    /// falls back to its default; string lists that callers split default to empty.
    /// </summary>
    public class Configuration : ConfigurationBase, IConfiguration
    {
        /// <summary>
        /// Composite formats, the value being argument 0.
        /// </summary>
        public const string FORMAT_CURRENCY_STRING_DEFAULT_VALUE = "{0:C2}";
        /// <summary>
        /// Four decimals with group separators, e.g. 1234.5 becomes 1,234.5000 under en-US; it is
        /// also the default of FactoryConfig_Format_Currency_Exchange_String.
        /// </summary>
        public const string FORMAT_CURRENCY_EXCHANGE_STRING_DEFAULT_VALUE = "{0:N4}";
        /// <summary>
        /// Two-digit day and month and a four-digit year. The dots are literal in a custom .NET
        /// date pattern, so they do not change with the culture. It is also the default of the
        /// graph date format.
        /// </summary>
        public const string FORMAT_DATE_STRING_DEFAULT_VALUE = "{0:dd.MM.yyyy}";

        /// <summary>
        /// The authorization kinds the authorization dialog can serve.
        /// </summary>
        protected static readonly string[] authorizationTypes = { "sms-otp", "sxs-sms-otp", "sxs-mac" };

        /// <summary>
        /// Loading, caching and lookups live in the base; this class only adds typed accessors and
        /// the authorization check.
        /// </summary>
        public Configuration(IApplicationProvider applicationProvider, IProtectedCache cache, IDebugService debug)
            : base(applicationProvider, cache, debug)
        {
        }

        public virtual int FactoryConfig_Tracker_Id => GetValue<int>(0);

        /// <summary>
        /// No address: no page views are sent.
        /// </summary>
        public virtual string FactoryConfig_Tracker_Url => GetValue<string>(null);

        public virtual string FactoryConfig_Get_Image_Folder => GetValue<string>(null);

        public virtual string FactoryConfig_Get_Started_Url => GetValue<string>(null);

        public virtual string FactoryConfig_Banner_Add_Url => GetValue<string>(null);

        public virtual string FactoryConfig_Banner_Add_Fallback_Url => GetValue<string>(null);

        public virtual string FactoryConfig_Banner_Promotional_Html => GetValue<string>(null);

        public virtual string FactoryConfig_Banner_Promotional_Html_iOS => GetValue<string>(null);

        public virtual string FactoryConfig_Banner_Promotional_Base_Url => GetValue<string>(null);

        public virtual string FactoryConfig_Banner_Promotional_Url => GetValue<string>(null);

        public virtual string FactoryConfig_Bank_Name => GetValue<string>(null);

        public virtual string FactoryConfig_App_Name => GetValue<string>(null);

        /// <summary>
        /// The live and test endpoints are held side by side; nothing in this class chooses between
        /// them.
        /// </summary>
        public virtual string FactoryConfig_API_Endpoint => GetValue<string>(null);

        public virtual string FactoryConfig_API_Endpoint_Test => GetValue<string>(null);

        public virtual string FactoryConfig_API_ClientCulture => GetValue<string>(null);

        public virtual string FactoryConfig_API_Identity_Endpoint => GetValue<string>(null);

        public virtual string FactoryConfig_API_ChannelSecret => GetValue<string>(null);

        public virtual string FactoryConfig_API_Pre_Channel => GetValue<string>(null);

        public virtual string FactoryConfig_API_Pre_Scope => GetValue<string>(null);

        public virtual string FactoryConfig_API_Scope => GetValue<string>(null);

        public virtual string FactoryConfig_API_Channel => GetValue<string>(null);

        public virtual string FactoryConfig_Test_User => GetValue<string>(null);

        public virtual string FactoryConfig_Test_Pawd => GetValue<string>(null);

        public virtual string FactoryConfig_Test_SME_User => GetValue<string>(null);

        public virtual string FactoryConfig_Test_GLOBAL_User => GetValue<string>(null);

        public virtual string FactoryConfig_Test_GLOBAL_Pawd => GetValue<string>(null);

        public virtual string FactoryConfig_Test_SME_Pawd => GetValue<string>(null);

        public virtual string FactoryConfig_API_Global_Customer_Prefix => GetValue<string>(null);

        /// <summary>
        /// This is also what ResolveAuthorizationType uses for a blank request. If the configured
        /// value is not one of the kinds in authorizationTypes, that fallback yields null.
        /// </summary>
        public virtual string FactoryConfig_Authorization_Type => GetValue<string>("sms-otp");

        /// <summary>
        /// The default, sxs-mac, is one of the three kinds ResolveAuthorizationType accepts.
        /// </summary>
        public virtual string FactoryConfig_Authorization_Type_Signature => GetValue<string>("sxs-mac");

        /// <summary>
        /// A view model name held as a string, not a Type.
        /// </summary>
        public virtual string FactoryConfig_Authorization_Dialog_ViewModel => GetValue<string>("AuthorizeDialogViewModel");

        public virtual string FactoryConfig_Local_Currency => GetValue<string>(null);

        public virtual string FactoryConfig_Get_Arrangement_Kinds => GetValue<string>(null);

        public virtual string FactoryConfig_Get_Arrangement_Role_Kinds => GetValue<string>(null);

        public virtual string FactoryConfig_Get_Arrangement_Statuses => GetValue<string>(null);

        /// <summary>
        /// This list and the other card, mailbox and display lists default to an empty string,
        /// unlike the null default of the arrangement lists above.
        /// </summary>
        public virtual string FactoryConfig_Get_Card_Statuses => GetValue<string>(string.Empty);

        public virtual string FactoryConfig_Get_Mailbox_Message_Summary_Statuses => GetValue<string>(string.Empty);

        public virtual string FactoryConfig_Get_Content_Folder => GetValue<string>(null);

        public virtual string FactoryConfig_Not_Display_Arrangement_Kinds => GetValue<string>(string.Empty);

        public virtual bool FactoryConfig_Display_Deposit_As_Current_Account => GetValue<bool>(false);

        public virtual string FactoryConfig_Display_Current_Account_Codes => GetValue<string>(string.Empty);

        public virtual bool FactoryConfig_Filter_Account_Service_By_Product => GetValue<bool>(false);

        public virtual ADebugLevel FactoryConfig_Minimal_Reporting_Level => GetValue<ADebugLevel>(ADebugLevel.Error);

        /// <summary>
        /// A call still running after this many milliseconds is cancelled.
        /// </summary>
        public virtual int FactoryConfig_Connectivity_Cancel_After_InMilisec => GetValue<int>(30000);

        /// <summary>
        /// Milliseconds, like the cancel timeout above; the default 0 means no delay value is set.
        /// </summary>
        public virtual int FactoryConfig_Swip_Delay_InMilisec => GetValue<int>(0);

        public virtual int FactoryConfig_FAQ_Application_Type_Id => GetValue<int>(0);

        /// <summary>
        /// Name and culture of each language the texts come in.
        /// </summary>
        public virtual KeyValuePair<string, string>[] FactoryConfig_SupportedLanguages => GetValue<KeyValuePair<string, string>[]>(new[] { new KeyValuePair<string, string>("English", "en-US"), new KeyValuePair<string, string>("Srpski", "sr-Latn-RS") });

        /// <summary>
        /// The default culture matches the second field of the first default supported language,
        /// en-US, so the two defaults agree until one of them is configured.
        /// </summary>
        public virtual string FactoryConfig_DefaultLanguage => GetValue<string>("en-US");

        public virtual string FactoryConfig_DefaultCountry => GetValue<string>(null);

        /// <summary>
        /// The name of a cache entry, not a translation itself.
        /// </summary>
        public virtual string FactoryConfig_CacheKeyTranslation => GetValue<string>("Translation");

        public virtual bool FactoryConfig_Use_SupportedLanguages_From_Config => GetValue<bool>(false);

        /// <summary>
        /// No payment kind is mapped until the configuration names one.
        /// </summary>
        public virtual Dictionary<string, string> FactoryConfig_RelationPaymentKindViewModel => GetValue<Dictionary<string, string>>(new Dictionary<string, string>());

        /// <summary>
        /// Everything the app asks for: camera (QR scan), contacts (P2P), location (map) and storage (images).
        /// </summary>
        public virtual Permission[] Permissions => GetValue<Permission[]>(new[] { Permission.Camera, Permission.Contacts, Permission.Location, Permission.Storage });

        /// <summary>
        /// Null until configured, so a reader gets no map location by default and has to handle
        /// that.
        /// </summary>
        public virtual Location DefaultMapLocation => GetValue<Location>(null);

        /// <summary>
        /// No API answer is cached until the configuration names a rule.
        /// </summary>
        public virtual CacheItemSettings[] CacheItemSettings => GetValue<CacheItemSettings[]>(new CacheItemSettings[0]);

        /// <summary>
        /// Defaults to an empty string, not null, so comparisons against it need no null check.
        /// </summary>
        public virtual string FactoryConfig_Login_Type => GetValue<string>(string.Empty);

        public virtual string DEHub_CertificateUrl => GetValue<string>(null);

        public virtual string Security_CertpublicKey => GetValue<string>(null);

        /// <summary>
        /// Off by default.
        /// </summary>
        public virtual bool FactoryConfig_Debug_AlwaysActivated => GetValue<bool>(false);

        public virtual string TEST_FactoryConfig_DefaultPaymentDescription => GetValue<string>(null);

        public virtual string FactoryConfig_DeviceID => GetValue<string>(null);

        public virtual string FactoryConfig_Display_Contact_Kinds => GetValue<string>(string.Empty);

        /// <summary>
        /// All regex patterns here default to null. A reader has to treat null as "no pattern"
        /// before building a Regex, because the Regex constructor throws on a null pattern.
        /// </summary>
        public virtual string FactoryConfig_Regex_Pattern_NoSpecialCharacters => GetValue<string>(null);

        public virtual string FactoryConfig_Regex_Pattern_ReferenceModel => GetValue<string>(null);

        public virtual string FactoryConfig_Regex_Pattern_AccountFormat => GetValue<string>(null);

        public virtual string FactoryConfig_Regex_Pattern_Email => GetValue<string>(null);

        public virtual string FactoryConfig_Regex_Pattern_NameOrSurname => GetValue<string>(null);

        public virtual string FactoryConfig_Regex_Pattern_MsIsdn => GetValue<string>(null);

        /// <summary>
        /// Falls back to the composite N4 pattern, so the configured value must also take the
        /// number as argument 0.
        /// </summary>
        public virtual string FactoryConfig_Format_Currency_Exchange_String => GetValue<string>(FORMAT_CURRENCY_EXCHANGE_STRING_DEFAULT_VALUE);

        public virtual string FactoryConfig_Format_Currency_String => GetValue<string>(FORMAT_CURRENCY_STRING_DEFAULT_VALUE);

        public virtual string FactoryConfig_Format_Date_String => GetValue<string>(FORMAT_DATE_STRING_DEFAULT_VALUE);

        /// <summary>
        /// This setting and the next three name view models as strings and are null when not
        /// configured.
        /// </summary>
        public virtual string FactoryConfig_Display_Main_Page_Template => GetValue<string>(null);

        public virtual string FactoryConfig_Display_ViewModel_After_Login => GetValue<string>(null);

        public virtual string FactoryConfig_Display_ViewModel_After_Logout => GetValue<string>(null);

        public virtual string FactoryConfig_Display_ViewModel_After_Activate => GetValue<string>(null);

        /// <summary>
        /// The user is logged out after five minutes without activity.
        /// </summary>
        public virtual int FactoryConfig_InActivity_Logout_In_Minutes => GetValue<int>(5);

        public virtual string FactoryConfig_Exchange_Rate_Lists_Currencies => GetValue<string>(null);

        /// <summary>
        /// Seconds, unlike the millisecond values above.
        /// </summary>
        public virtual int FactoryConfig_Display_Toast_In_Seconds => GetValue<int>(3);

        public virtual string FactoryConfig_Phone_Operator_Codes => GetValue<string>(string.Empty);

        public virtual string FactoryConfig_Product_Catalog_ChannelCode => GetValue<string>(null);

        public virtual string FactoryConfig_Product_Catalog_Kinds => GetValue<string>(string.Empty);

        public virtual string FactoryConfig_Product_Catalog_Statuses => GetValue<string>(string.Empty);

        public virtual string FactoryConfig_StandingOrder_Periods => GetValue<string>(string.Empty);

        /// <summary>
        /// Both creditor account entry options default to false.
        /// </summary>
        public virtual bool FactoryConfig_StandardPayment_ShowCreditorAccountNumberEntryWithText => GetValue<bool>(false);

        public virtual bool FactoryConfig_StandardPayment_ShowCreditorAccountNumberEntryOnlyNumbers => GetValue<bool>(false);

        public virtual string FactoryConfig_MToken_Dskpp_Proxy_URL => GetValue<string>(null);

        public virtual string FactoryConfig_MToken_Mtm_Proxy_URL => GetValue<string>(null);

        public virtual int FactoryConfig_MToken_Organization_Id => GetValue<int>(0);

        /// <summary>
        /// The key modulus and exponent are kept as strings and are null until configured.
        /// </summary>
        public virtual string FactoryConfig_MToken_Public_Key_Modulus => GetValue<string>(null);

        public virtual string FactoryConfig_MToken_Public_Key_Exponenet => GetValue<string>(null);

        /// <summary>
        /// Together with the minimum of 0 below, the default range admits a PIN of any length.
        /// </summary>
        public virtual int FactoryConfig_MToken_Strong_Rule_Max_Pin_Length => GetValue<int>(int.MaxValue);

        public virtual int FactoryConfig_MToken_Strong_Rule_Min_Pin_Length => GetValue<int>(0);

        /// <summary>
        /// All three digit-pattern allowances default to false.
        /// </summary>
        public virtual bool FactoryConfig_MToken_Strong_Rule_Allow_Ascending_Digits => GetValue<bool>(false);

        public virtual bool FactoryConfig_MToken_Strong_Rule_Allow_Descending_Digits => GetValue<bool>(false);

        public virtual bool FactoryConfig_MToken_Strong_Rule_Allow_Equal_Digits => GetValue<bool>(false);

        public virtual string FactoryConfig_Graph_Line_Color => GetValue<string>(null);

        public virtual string FactoryConfig_Graph_Text_Color => GetValue<string>(null);

        /// <summary>
        /// Reuses the composite date pattern, so a configured value is expected to place the date
        /// at argument 0 too.
        /// </summary>
        public virtual string FactoryConfig_Graph_Date_Format => GetValue<string>(FORMAT_DATE_STRING_DEFAULT_VALUE);

        public virtual string FactoryConfig_Graph_Bg_Color => GetValue<string>(null);

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        public virtual int FactoryConfig_CreditorAccountForMACRequiredLength => GetValue<int>(0);

        /// <summary>
        /// The dialog kind for an authorization the API asks for: blank asks for the configured
        /// FactoryConfig_Authorization_Type; a kind the dialog does not serve gives null.
        /// </summary>
        public virtual string ResolveAuthorizationType(string authorizationRequestType)
        {
            // A null or blank request uses the configured default. Any other value is trimmed
            // first, so " sxs-mac " becomes "sxs-mac".
            var type = string.IsNullOrWhiteSpace(authorizationRequestType) ? FactoryConfig_Authorization_Type : authorizationRequestType.Trim();
            // Array.IndexOf compares with ordinal, case-sensitive string equality. "sxs-mac" is
            // returned as is, while "SXS-MAC" or an unknown kind gives null. A configured default
            // that is missing from authorizationTypes also gives null.
            return System.Array.IndexOf(authorizationTypes, type) >= 0 ? type : null;
        }
    }
}

/*
 * Declares the app's typed settings: read-only properties for API and identity endpoints, banner
 * and content URLs, display formats and page templates, regex patterns, token pin rules, graph
 * colours, and cache and permission lists, plus ResolveAuthorizationType. It extends
 * IConfigurationBase, so the same object also offers the string-keyed indexer, TryGetValue and
 * Update. Every property here has only a getter, so the only write member in this contract is the
 * inherited Update. Because it is an IApplicationService, IContainerProvider.ResolveService<T>
 * accepts it.
 */
using BelneTo.DEM.Core.ViewModels;
using Plugin.Permissions.Abstractions;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace BelneTo.DEM.Core
{
    public interface IConfiguration : IConfigurationBase
    {
        int FactoryConfig_Tracker_Id { get; }
        string FactoryConfig_Tracker_Url { get; }

        string FactoryConfig_Get_Image_Folder { get; }
        string FactoryConfig_Get_Started_Url { get; }
        string FactoryConfig_Banner_Add_Url { get; }
        string FactoryConfig_Banner_Add_Fallback_Url { get; }
        string FactoryConfig_Banner_Promotional_Html { get; }
        /// <summary>
        /// This is an iOS-specific variant kept beside FactoryConfig_Banner_Promotional_Html, and
        /// nothing in this contract picks between the two.
        /// </summary>
        string FactoryConfig_Banner_Promotional_Html_iOS { get; }
        string FactoryConfig_Banner_Promotional_Base_Url { get; }

        string FactoryConfig_Banner_Promotional_Url { get; }

        string FactoryConfig_Bank_Name { get; }
        string FactoryConfig_App_Name { get; }

        string FactoryConfig_API_Endpoint { get; }
        /// <summary>
        /// This test endpoint sits beside FactoryConfig_API_Endpoint, and nothing in this contract
        /// chooses between them, so callers decide which one to use.
        /// </summary>
        string FactoryConfig_API_Endpoint_Test { get; }
        string FactoryConfig_API_ClientCulture { get; }

        string FactoryConfig_API_Identity_Endpoint { get; }
        string FactoryConfig_API_ChannelSecret { get; }
        string FactoryConfig_API_Pre_Channel { get; }
        string FactoryConfig_API_Pre_Scope { get; }
        string FactoryConfig_API_Scope { get; }
        string FactoryConfig_API_Channel { get; }

        string FactoryConfig_Test_User { get; }
        string FactoryConfig_Test_Pawd { get; }
        string FactoryConfig_Test_SME_User { get; }
        string FactoryConfig_Test_GLOBAL_User { get; }
        string FactoryConfig_Test_GLOBAL_Pawd { get; }
        string FactoryConfig_Test_SME_Pawd { get; }

        string FactoryConfig_API_Global_Customer_Prefix { get; }

        string FactoryConfig_Authorization_Type { get; }
        string FactoryConfig_Authorization_Type_Signature { get; }

        string FactoryConfig_Authorization_Dialog_ViewModel { get; }

        string FactoryConfig_Local_Currency { get; }
        /// <summary>
        /// These kind and status settings are single strings rather than collections, so a reader
        /// must split any list they hold.
        /// </summary>
        string FactoryConfig_Get_Arrangement_Kinds { get; }
        string FactoryConfig_Get_Arrangement_Role_Kinds { get; }
        string FactoryConfig_Get_Arrangement_Statuses { get; }        
        string FactoryConfig_Get_Card_Statuses { get; }
        string FactoryConfig_Get_Mailbox_Message_Summary_Statuses { get; }
        string FactoryConfig_Get_Content_Folder { get; }
        string FactoryConfig_Not_Display_Arrangement_Kinds { get; }


        bool FactoryConfig_Display_Deposit_As_Current_Account { get; }
        string FactoryConfig_Display_Current_Account_Codes { get; }

        bool FactoryConfig_Filter_Account_Service_By_Product { get; }

        bool FactoryConfig_Use_Local_Cache { get; }
        /// <summary>
        /// It has the same ADebugLevel type as IDebugService.MinimalReportingLevel, but here it is
        /// read-only.
        /// </summary>
        ADebugLevel FactoryConfig_Minimal_Reporting_Level { get; }

        // InCase of client offline cancel http call after
        int FactoryConfig_Connectivity_Cancel_After_InMilisec { get; }
        // val > 0 then delay on every next Swipe
        int FactoryConfig_Swip_Delay_InMilisec { get; }
        
        /// <summary>
        /// ApplicationTypeId for FAQ category
        /// </summary>
        int FactoryConfig_FAQ_Application_Type_Id { get; }
        /// <summary>
        /// It is an array of pairs, not a dictionary, so it keeps declaration order and the type
        /// does not prevent duplicate keys.
        /// </summary>
        KeyValuePair<string, string>[] FactoryConfig_SupportedLanguages { get; }
        string FactoryConfig_DefaultLanguage { get; }
        string FactoryConfig_DefaultCountry { get; }
        string FactoryConfig_CacheKeyTranslation { get; }

        /// <summary>
        /// Should Dictionary FactoryConfig_SupportedLanguages be filled from Configuration
        /// </summary>
        bool FactoryConfig_Use_SupportedLanguages_From_Config { get; }

        /// <summary>
        /// Being a Dictionary, each string key maps to exactly one string value.
        /// </summary>
        Dictionary<string, string> FactoryConfig_RelationPaymentKindViewModel { get; }
        /// <summary>
        /// It uses the same Plugin.Permissions Permission type that
        /// IPermissionsService.CheckPermissionsAsync and RequestPermissionAsync take.
        /// </summary>
        Permission[] Permissions { get;  }

        /// <summary>
        /// This is a Xamarin.Essentials Location, which carries latitude and longitude for the
        /// default map position.
        /// </summary>
        Location DefaultMapLocation { get; }
        CacheItemSettings[] CacheItemSettings { get; }

        string FactoryConfig_Login_Type { get; }
        string DEHub_CertificateUrl { get; }
        string Security_CertpublicKey { get; }

        /// <summary>
        /// Treat ADebugLevel.Always as ADebugLevel.Error e.g. always log
        /// </summary>
        bool FactoryConfig_Debug_AlwaysActivated { get; }

        string TEST_FactoryConfig_DefaultPaymentDescription { get; }
        
        string FactoryConfig_DeviceID { get; }

        string FactoryConfig_Display_Contact_Kinds { get; }

        /// <summary>
        /// The regex patterns are held as strings, so each reader must build a Regex or pass them
        /// to the static Regex methods.
        /// </summary>
        string FactoryConfig_Regex_Pattern_NoSpecialCharacters { get; }
        string FactoryConfig_Regex_Pattern_ReferenceModel { get; }
        string FactoryConfig_Regex_Pattern_AccountFormat { get; }
        string FactoryConfig_Regex_Pattern_Email { get; }
        string FactoryConfig_Regex_Pattern_NameOrSurname { get; }
        string FactoryConfig_Regex_Pattern_MsIsdn { get; }

        string FactoryConfig_Format_Currency_Exchange_String { get; }

        string FactoryConfig_Format_Currency_String { get; }
        string FactoryConfig_Format_Date_String { get; }

        string FactoryConfig_Display_Main_Page_Template { get; }
        /// <summary>
        /// Like FactoryConfig_Authorization_Dialog_ViewModel, the after-login, after-logout and
        /// after-activate targets are strings, the form the string overload of
        /// INavigationService.NavigateToAsync takes.
        /// </summary>
        string FactoryConfig_Display_ViewModel_After_Login { get; }
        string FactoryConfig_Display_ViewModel_After_Logout { get; }
        string FactoryConfig_Display_ViewModel_After_Activate { get; }
        int FactoryConfig_InActivity_Logout_In_Minutes { get; }
        string FactoryConfig_Exchange_Rate_Lists_Currencies { get; }
        /// <summary>
        /// Both this name and IDeviceService.DisplayToastAsync's dismissSec parameter count
        /// seconds.
        /// </summary>
        int FactoryConfig_Display_Toast_In_Seconds { get; }

        string FactoryConfig_Phone_Operator_Codes { get; }



        string FactoryConfig_Product_Catalog_ChannelCode { get; }

        string FactoryConfig_Product_Catalog_Kinds { get; }
        
        string FactoryConfig_Product_Catalog_Statuses { get; }

        string FactoryConfig_StandingOrder_Periods { get; }

        bool FactoryConfig_StandardPayment_ShowCreditorAccountNumberEntryWithText { get; }
        bool FactoryConfig_StandardPayment_ShowCreditorAccountNumberEntryOnlyNumbers { get; }

        string FactoryConfig_MToken_Dskpp_Proxy_URL { get; }
        string FactoryConfig_MToken_Mtm_Proxy_URL { get; }
        int FactoryConfig_MToken_Organization_Id { get; }
        string FactoryConfig_MToken_Public_Key_Modulus { get; }
        string FactoryConfig_MToken_Public_Key_Exponenet { get; }

        /// <summary>
        /// IMTokenWrapper.CheckIsPinStrong takes only the pin, so these pin rules do not pass
        /// through that call.
        /// </summary>
        int FactoryConfig_MToken_Strong_Rule_Max_Pin_Length { get; }
        int FactoryConfig_MToken_Strong_Rule_Min_Pin_Length { get; }
        bool FactoryConfig_MToken_Strong_Rule_Allow_Ascending_Digits { get; }
        bool FactoryConfig_MToken_Strong_Rule_Allow_Descending_Digits { get; }
        bool FactoryConfig_MToken_Strong_Rule_Allow_Equal_Digits { get; }
        /// <summary>
        /// The graph colours are strings, like the colours in IConstants.
        /// </summary>
        string FactoryConfig_Graph_Line_Color { get; }
        string FactoryConfig_Graph_Text_Color { get; }
        string FactoryConfig_Graph_Date_Format { get; }
        string FactoryConfig_Graph_Bg_Color { get; }
        int FactoryConfig_CreditorAccountForMACRequiredLength { get; }

        /// <summary>
        /// The authorization dialog kind that serves the authorization the API asks for; null when
        /// no dialog kind does.
        /// </summary>
        string ResolveAuthorizationType(string authorizationRequestType);
    }
}

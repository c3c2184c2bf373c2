using System;
using System.Linq;
using ObjCRuntime;
using Foundation;
using UIKit;

namespace NativeLibrary {
	// @interface TokenFacade : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16ASEETokenLibObjC11TokenFacade")]
	interface TokenFacade {
		// +(BOOL)activateAndLoadWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup clientID:(NSData * _Nonnull)clientID activationCode:(NSData * _Nonnull)activationCode licenceKey:(NSData * _Nonnull)licenceKey pin:(NSData * _Nonnull)pin serverInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(TokenFacade * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Static]
		[Export ("activateAndLoadWithTokenName:keychainAccessGroup:clientID:activationCode:licenceKey:pin:serverInfo:error:success:failure:")]
		bool ActivateAndLoadWithTokenName (string tokenName, CharArrayExt keychainAccessGroup, CharArrayExt clientID, CharArrayExt activationCode, CharArrayExt licenceKey, CharArrayExt pin, ServerInfo serverInfo, [NullAllowed] out NSError error, Action<TokenFacade> success, Action<NSError> failure);

		// -(NSString * _Nullable)getTokenSNAndReturnError:(NSError * _Nullable * _Nullable)error;
		[Export ("getTokenSNAndReturnError:")]
		[return: NullAllowed]
		string GetTokenSNAndReturnError ([NullAllowed] out NSError error);

		// -(BOOL)blockTokenWithServerInfo:(ServerInfo * _Nonnull)serverInfo tokenSNToBlock:(NSString * _Nonnull)tokenSNToBlock error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("blockTokenWithServerInfo:tokenSNToBlock:error:success:failure:")]
		bool BlockTokenWithServerInfo (ServerInfo serverInfo, string tokenSNToBlock, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)enableTokenWithServerInfo:(ServerInfo * _Nonnull)serverInfo tokenSNToEnable:(NSString * _Nonnull)tokenSNToEnable error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("enableTokenWithServerInfo:tokenSNToEnable:error:success:failure:")]
		bool EnableTokenWithServerInfo (ServerInfo serverInfo, string tokenSNToEnable, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// +(BOOL)migrateMobileTokenWithServerInfo:(ServerInfo * _Nonnull)serverInfo tokenSN:(NSString * _Nonnull)tokenSN otp:(NSString * _Nonnull)otp error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(NSString * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Static]
		[Export ("migrateMobileTokenWithServerInfo:tokenSN:otp:error:success:failure:")]
		bool MigrateMobileTokenWithServerInfo (ServerInfo serverInfo, string tokenSN, string otp, [NullAllowed] out NSError error, Action<NSString> success, Action<NSError> failure);

		// -(BOOL)enrollMobileTokenOnAnotherDeviceWithServerInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(NSString * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("enrollMobileTokenOnAnotherDeviceWithServerInfo:error:success:failure:")]
		bool EnrollMobileTokenOnAnotherDeviceWithServerInfo (ServerInfo serverInfo, [NullAllowed] out NSError error, Action<NSString> success, Action<NSError> failure);

		// -(BOOL)migrateMobileTokenToAnotherDeviceWithServerInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(NSString * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("migrateMobileTokenToAnotherDeviceWithServerInfo:error:success:failure:")]
		bool MigrateMobileTokenToAnotherDeviceWithServerInfo (ServerInfo serverInfo, [NullAllowed] out NSError error, Action<NSString> success, Action<NSError> failure);

		// -(BOOL)secureTokenWithBiometricsWithPin:(NSData * _Nonnull)pin serverInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("secureTokenWithBiometricsWithPin:serverInfo:error:success:failure:")]
		bool SecureTokenWithBiometricsWithPin (CharArrayExt pin, ServerInfo serverInfo, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)removeTokenBiometricsSecurityWithPin:(NSData * _Nonnull)pin serverInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("removeTokenBiometricsSecurityWithPin:serverInfo:error:success:failure:")]
		bool RemoveTokenBiometricsSecurityWithPin (CharArrayExt pin, ServerInfo serverInfo, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)secureTokenWithAdvancedBiometricsWithPin:(NSData * _Nonnull)pin serverInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Introduced (PlatformName.iOS, 9, 0, PlatformArchitecture.All)]
		[Export ("secureTokenWithAdvancedBiometricsWithPin:serverInfo:error:success:failure:")]
		bool SecureTokenWithAdvancedBiometricsWithPin (CharArrayExt pin, ServerInfo serverInfo, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)removeTokenAdvancedBiometricsSecurityWithPin:(NSData * _Nonnull)pin serverInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("removeTokenAdvancedBiometricsSecurityWithPin:serverInfo:error:success:failure:")]
		bool RemoveTokenAdvancedBiometricsSecurityWithPin (CharArrayExt pin, ServerInfo serverInfo, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// +(TokenFacade * _Nullable)getTokenWithTokenName:(NSString * _Nonnull)tokenName error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("getTokenWithTokenName:error:")]
		[return: NullAllowed]
		TokenFacade GetTokenWithTokenName (string tokenName, [NullAllowed] out NSError error);

		// +(TokenFacade * _Nullable)getTokenWithTokenName:(NSString * _Nonnull)tokenName apocalypse:(BOOL)apocalypse error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("getTokenWithTokenName:apocalypse:error:")]
		[return: NullAllowed]
		TokenFacade GetTokenWithTokenName (string tokenName, bool apocalypse, [NullAllowed] out NSError error);

		// +(BOOL)hasTokenWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup;
		[Static]
		[Export ("hasTokenWithTokenName:keychainAccessGroup:")]
		bool HasTokenWithTokenName (string tokenName, CharArrayExt keychainAccessGroup);

		// +(BOOL)hasTokenWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup apocalypse:(BOOL)apocalypse;
		[Static]
		[Export ("hasTokenWithTokenName:keychainAccessGroup:apocalypse:")]
		bool HasTokenWithTokenName (string tokenName, CharArrayExt keychainAccessGroup, bool apocalypse);

		// +(BOOL)isTokenReadyWithTokenName:(NSString * _Nonnull)tokenName;
		[Static]
		[Export ("isTokenReadyWithTokenName:")]
		bool IsTokenReadyWithTokenName (string tokenName);

		// +(BOOL)isTokenSecuredWithBiometricsWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup;
		[Static]
		[Export ("isTokenSecuredWithBiometricsWithTokenName:keychainAccessGroup:")]
		bool IsTokenSecuredWithBiometricsWithTokenName (string tokenName, CharArrayExt keychainAccessGroup);

		// +(BOOL)isTokenSecuredWithAdvancedBiometricsWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup;
		[Static]
		[Export ("isTokenSecuredWithAdvancedBiometricsWithTokenName:keychainAccessGroup:")]
		bool IsTokenSecuredWithAdvancedBiometricsWithTokenName (string tokenName, CharArrayExt keychainAccessGroup);

		// +(TokenFacade * _Nullable)loadTokenWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup licenceKey:(NSData * _Nonnull)licenceKey pin:(NSData * _Nonnull)pin error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("loadTokenWithTokenName:keychainAccessGroup:licenceKey:pin:error:")]
		TokenFacade LoadTokenWithTokenName (string tokenName, CharArrayExt keychainAccessGroup, CharArrayExt licenceKey, CharArrayExt pin, [NullAllowed] out NSError error);

		// +(TokenFacade * _Nullable)loadTokenWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup licenceKey:(NSData * _Nonnull)licenceKey pin:(NSData * _Nonnull)pin apocalypse:(BOOL)apocalypse error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("loadTokenWithTokenName:keychainAccessGroup:licenceKey:pin:apocalypse:error:")]
		TokenFacade LoadTokenWithTokenName (string tokenName, CharArrayExt keychainAccessGroup, CharArrayExt licenceKey, CharArrayExt pin, bool apocalypse, [NullAllowed] out NSError error);

		// +(BOOL)loadTokenWithBiometricsWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup message:(NSString * _Nonnull)message licenceKey:(NSData * _Nonnull)licenceKey error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(TokenFacade * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Static]
		[Export ("loadTokenWithBiometricsWithTokenName:keychainAccessGroup:message:licenceKey:error:success:failure:")]
		bool LoadTokenWithBiometricsWithTokenName (string tokenName, CharArrayExt keychainAccessGroup, string message, CharArrayExt licenceKey, [NullAllowed] out NSError error, Action<TokenFacade> success, Action<NSError> failure);

		// +(TokenFacade * _Nullable)loadTokenWithAdvancedBiometricsWithTokenName:(NSString * _Nonnull)tokenName keychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup licenceKey:(NSData * _Nonnull)licenceKey error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("loadTokenWithAdvancedBiometricsWithTokenName:keychainAccessGroup:licenceKey:error:")]
		TokenFacade LoadTokenWithAdvancedBiometricsWithTokenName (string tokenName, CharArrayExt keychainAccessGroup, CharArrayExt licenceKey, [NullAllowed] out NSError error);

		// -(TokenFacade * _Nullable)reloadTokenWithLicenceKey:(NSData * _Nonnull)licenceKey pin:(NSData * _Nonnull)pin error:(NSError * _Nullable * _Nullable)error;
		[Export ("reloadTokenWithLicenceKey:pin:error:")]
		[return: NullAllowed]
		TokenFacade ReloadTokenWithLicenceKey (CharArrayExt licenceKey, CharArrayExt pin, [NullAllowed] out NSError error);

		// -(TokenFacade * _Nullable)reloadTokenWithLicenceKey:(NSData * _Nonnull)licenceKey pin:(NSData * _Nonnull)pin apocalypse:(BOOL)apocalypse error:(NSError * _Nullable * _Nullable)error;
		[Export ("reloadTokenWithLicenceKey:pin:apocalypse:error:")]
		[return: NullAllowed]
		TokenFacade ReloadTokenWithLicenceKey (CharArrayExt licenceKey, CharArrayExt pin, bool apocalypse, [NullAllowed] out NSError error);

		// -(BOOL)reloadTokenWithBiometricsWithMessage:(NSString * _Nonnull)message licenceKey:(NSData * _Nonnull)licenceKey error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(TokenFacade * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("reloadTokenWithBiometricsWithMessage:licenceKey:error:success:failure:")]
		bool ReloadTokenWithBiometricsWithMessage (string message, CharArrayExt licenceKey, [NullAllowed] out NSError error, Action<TokenFacade> success, Action<NSError> failure);

		// -(TokenFacade * _Nullable)reloadTokenWithAdvancedBiometricsWithLicenceKey:(NSData * _Nonnull)licenceKey error:(NSError * _Nullable * _Nullable)error;
		[Export ("reloadTokenWithAdvancedBiometricsWithLicenceKey:error:")]
		[return: NullAllowed]
		TokenFacade ReloadTokenWithAdvancedBiometricsWithLicenceKey (CharArrayExt licenceKey, [NullAllowed] out NSError error);

		// -(void)releaseToken;
		[Export ("releaseToken")]
		void ReleaseToken ();

		// +(BOOL)changeKeychainAccessGroupForTokenName:(NSString * _Nonnull)tokenName fromKeychainAccessGroup:(NSData * _Nonnull)sourceKeychainAccessGroup toKeychainAccessGroup:(NSData * _Nonnull)destinationKeychainAccessGroup error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("changeKeychainAccessGroupForTokenName:fromKeychainAccessGroup:toKeychainAccessGroup:error:")]
		bool ChangeKeychainAccessGroupForTokenName (string tokenName, CharArrayExt sourceKeychainAccessGroup, CharArrayExt destinationKeychainAccessGroup, [NullAllowed] out NSError error);

		// -(BOOL)registerTokenForPushWithIdWithServerInfo:(ServerInfo * _Nonnull)serverInfo registrationId:(NSString * _Nonnull)registrationId error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("registerTokenForPushWithIdWithServerInfo:registrationId:error:success:failure:")]
		bool RegisterTokenForPushWithIdWithServerInfo (ServerInfo serverInfo, string registrationId, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)loginByMobileTokenWithServerInfo:(ServerInfo * _Nonnull)serverInfo applicationName:(NSData * _Nonnull)applicationName encodedPayload:(NSString * _Nonnull)encodedPayload publicKeyModulus:(NSData * _Nonnull)publicKeyModulus publicKeyExponent:(NSData * _Nonnull)publicKeyExponent error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("loginByMobileTokenWithServerInfo:applicationName:encodedPayload:publicKeyModulus:publicKeyExponent:error:success:failure:")]
		bool LoginByMobileTokenWithServerInfo (ServerInfo serverInfo, CharArrayExt applicationName, string encodedPayload, CharArrayExt publicKeyModulus, CharArrayExt publicKeyExponent, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)confirmPaymentWithServerInfo:(ServerInfo * _Nonnull)serverInfo applicationName:(NSString * _Nonnull)applicationName mdsInputs:(NSArray * _Nonnull)mdsInputs transactionId:(NSString * _Nonnull)transactionId error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("confirmPaymentWithServerInfo:applicationName:mdsInputs:transactionId:error:success:failure:")]
		bool ConfirmPaymentWithServerInfo (ServerInfo serverInfo, string applicationName, CharArrayExt[] mdsInputs, string transactionId, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)rejectPaymentWithServerInfo:(ServerInfo * _Nonnull)serverInfo transactionId:(NSString * _Nonnull)transactionId error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("rejectPaymentWithServerInfo:transactionId:error:success:failure:")]
		bool RejectPaymentWithServerInfo (ServerInfo serverInfo, string transactionId, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// +(BOOL)checkOldLibraryActiveWithKeychainAccessGroup:(NSData * _Nonnull)keychainAccessGroup;
		[Static]
		[Export ("checkOldLibraryActiveWithKeychainAccessGroup:")]
		bool CheckOldLibraryActiveWithKeychainAccessGroup (CharArrayExt keychainAccessGroup);

		// -(BOOL)initRecoveryProcessWithServerInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("initRecoveryProcessWithServerInfo:error:success:failure:")]
		bool InitRecoveryProcessWithServerInfo (ServerInfo serverInfo, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)startRecoveryProcessWithServerInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("startRecoveryProcessWithServerInfo:error:success:failure:")]
		bool StartRecoveryProcessWithServerInfo (ServerInfo serverInfo, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// -(BOOL)recoverTokenWithServerInfo:(ServerInfo * _Nonnull)serverInfo applicationName:(NSString * _Nonnull)applicationName challenge:(NSData * _Nonnull)challenge oldPin:(NSData * _Nonnull)oldPin pin:(NSData * _Nonnull)pin apocalypseKey:(NSData * _Nullable)apocalypseKey error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(TokenFacade * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("recoverTokenWithServerInfo:applicationName:challenge:oldPin:pin:apocalypseKey:error:success:failure:")]
		bool RecoverTokenWithServerInfo (ServerInfo serverInfo, string applicationName, CharArrayExt challenge, CharArrayExt oldPin, CharArrayExt pin, [NullAllowed] CharArrayExt apocalypseKey, [NullAllowed] out NSError error, Action<TokenFacade> success, Action<NSError> failure);

		// +(InitRecoveryNotificationPayload * _Nullable)processInitRecoveryNotificationWithEncodedPayload:(NSString * _Nonnull)encodedPayload publicKeyModulus:(NSData * _Nonnull)publicKeyModulus publicKeyExponent:(NSData * _Nonnull)publicKeyExponent error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("processInitRecoveryNotificationWithEncodedPayload:publicKeyModulus:publicKeyExponent:error:")]
		[return: NullAllowed]
		InitRecoveryNotificationPayload ProcessInitRecoveryNotificationWithEncodedPayload (string encodedPayload, CharArrayExt publicKeyModulus, CharArrayExt publicKeyExponent, [NullAllowed] out NSError error);

		// +(MACNotificationPayload * _Nullable)processMACNotificationWithEncodedPayload:(NSString * _Nonnull)encodedPayload publicKeyModulus:(NSData * _Nonnull)publicKeyModulus publicKeyExponent:(NSData * _Nonnull)publicKeyExponent error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("processMACNotificationWithEncodedPayload:publicKeyModulus:publicKeyExponent:error:")]
		[return: NullAllowed]
		MACNotificationPayload ProcessMACNotificationWithEncodedPayload (string encodedPayload, CharArrayExt publicKeyModulus, CharArrayExt publicKeyExponent, [NullAllowed] out NSError error);

		// +(StartRecoveryNotificationPayload * _Nullable)processStartRecoveryNotificationWithEncodedPayload:(NSString * _Nonnull)encodedPayload publicKeyModulus:(NSData * _Nonnull)publicKeyModulus publicKeyExponent:(NSData * _Nonnull)publicKeyExponent error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("processStartRecoveryNotificationWithEncodedPayload:publicKeyModulus:publicKeyExponent:error:")]
		[return: NullAllowed]
		StartRecoveryNotificationPayload ProcessStartRecoveryNotificationWithEncodedPayload (string encodedPayload, CharArrayExt publicKeyModulus, CharArrayExt publicKeyExponent, [NullAllowed] out NSError error);

		// -(BOOL)getAllAssignedTokenListWithServerInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(GetAllAssignedTokensListResponse * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("getAllAssignedTokenListWithServerInfo:error:success:failure:")]
		bool GetAllAssignedTokenListWithServerInfo (ServerInfo serverInfo, [NullAllowed] out NSError error, Action<GetAllAssignedTokensListResponse> success, Action<NSError> failure);

		// -(BOOL)validateOtpWithServerInfo:(ServerInfo * _Nonnull)serverInfo otp:(NSData * _Nonnull)otp applicationName:(NSData * _Nonnull)applicationName error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)())success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("validateOtpWithServerInfo:otp:applicationName:error:success:failure:")]
		bool ValidateOtpWithServerInfo (ServerInfo serverInfo, CharArrayExt otp, CharArrayExt applicationName, [NullAllowed] out NSError error, Action success, Action<NSError> failure);

		// +(BOOL)isPinStrongWithPin:(NSData * _Nonnull)pin pinConfiguration:(PinConfiguration * _Nonnull)pinConfiguration;
		[Static]
		[Export ("isPinStrongWithPin:pinConfiguration:")]
		bool IsPinStrongWithPin (CharArrayExt pin, PinConfiguration pinConfiguration);

		// -(BOOL)changePinWithOldPin:(NSData * _Nonnull)oldPin newPin:(NSData * _Nonnull)newPin serverInfo:(ServerInfo * _Nonnull)serverInfo error:(NSError * _Nullable * _Nullable)error success:(void (^ _Nonnull)(TokenFacade * _Nonnull))success failure:(void (^ _Nonnull)(NSError * _Nonnull))failure;
		[Export ("changePinWithOldPin:newPin:serverInfo:error:success:failure:")]
		bool ChangePinWithOldPin (CharArrayExt oldPin, CharArrayExt newPin, ServerInfo serverInfo, [NullAllowed] out NSError error, Action<TokenFacade> success, Action<NSError> failure);

		// +(void)protectFromDebug;
		[Static]
		[Export ("protectFromDebug")]
		void ProtectFromDebug ();

		// +(NSString * _Nullable)getVersion;
		[Static]
		[Export ("getVersion")]
		[NullAllowed]
		string Version { get; }

		// +(void)initializeRaspWithTamperingNotificationDelegate:(TamperingNotificationDelegate * _Nullable)tamperingNotificationDelegate configurations:(NSArray * _Nonnull)configurations;
		[Static]
		[Export ("initializeRaspWithTamperingNotificationDelegate:configurations:")]
		void InitializeRaspWithTamperingNotificationDelegate ([NullAllowed] TamperingNotificationDelegate tamperingNotificationDelegate, RaspConfig[] configurations);

		// @property (readonly, getter = isBiometricsAvailable) BOOL BiometricsAvailable;
		[Static]
		[Export ("isBiometricsAvailable")]
		bool IsBiometricsAvailable { get; }

		// -(BOOL)deleteTokenFromStorage;
		[Export ("deleteTokenFromStorage")]
		bool DeleteTokenFromStorage { get; }

		// -(NSString * _Nullable)calculateOTPWithApplicationName:(NSData * _Nonnull)applicationName error:(NSError * _Nullable * _Nullable)error;
		[Export ("calculateOTPWithApplicationName:error:")]
		[return: NullAllowed]
		CharArrayExt CalculateOTPWithApplicationName (CharArrayExt applicationName, [NullAllowed] out NSError error);

		// -(NSString * _Nullable)calculateMDSWithMessages:(NSArray * _Nonnull)messages applicationName:(NSData * _Nonnull)applicationName error:(NSError * _Nullable * _Nullable)error;
		[Export ("calculateMDSWithMessages:applicationName:error:")]
		[return: NullAllowed]
		CharArrayExt CalculateMDSWithMessages (CharArrayExt [] messages, CharArrayExt applicationName, [NullAllowed] out NSError error);

		// -(NSString * _Nullable)calculateMACWithMessage:(NSData * _Nonnull)message applicationName:(NSData * _Nonnull)applicationName error:(NSError * _Nullable * _Nullable)error;
		[Export ("calculateMACWithMessage:applicationName:error:")]
		[return: NullAllowed]
		CharArrayExt CalculateMACWithMessage (CharArrayExt message, CharArrayExt applicationName, [NullAllowed] out NSError error);

		// -(NSString * _Nullable)calculateMACHostInformationWithChallenge:(NSData * _Nonnull)challenge applicationName:(NSData * _Nonnull)applicationName error:(NSError * _Nullable * _Nullable)error;
		[Export ("calculateMACHostInformationWithChallenge:applicationName:error:")]
		[return: NullAllowed]
		CharArrayExt CalculateMACHostInformationWithChallenge (CharArrayExt challenge, CharArrayExt applicationName, [NullAllowed] out NSError error);

		// -(NSString * _Nullable)calculateCRWithChallenge:(NSData * _Nonnull)challenge applicationName:(NSData * _Nonnull)applicationName error:(NSError * _Nullable * _Nullable)error;
		[Export ("calculateCRWithChallenge:applicationName:error:")]
		[return: NullAllowed]
		CharArrayExt CalculateCRWithChallenge (CharArrayExt challenge, CharArrayExt applicationName, [NullAllowed] out NSError error);

		// -(NSNumber * _Nullable)getHintIndexWithPin:(NSData * _Nonnull)pin max:(NSInteger)max error:(NSError * _Nullable * _Nullable)error;
		[Export ("getHintIndexWithPin:max:error:")]
		[return: NullAllowed]
		NSNumber GetHintIndexWithPin (CharArrayExt pin, nint max, [NullAllowed] out NSError error);

		// +(BOOL)isTokenReadyWithTokenName:(NSString * _Nonnull)tokenName apocalypse:(BOOL)apocalypse;
		[Static]
		[Export ("isTokenReadyWithTokenName:apocalypse:")]
		bool IsTokenReadyWithTokenName (string tokenName, bool apocalypse);
	}
}

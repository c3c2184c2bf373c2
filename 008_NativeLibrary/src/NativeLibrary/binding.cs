using System;

using Foundation;
using ObjCRuntime;

namespace NativeLibrary
{
	// @interface ServerInfo : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC10ServerInfo")]
	interface ServerInfo
	{
		// @property (nonatomic, strong, readonly) CharArrayExt * _Nullable DSKPProxyURL;
		[NullAllowed, Export ("DSKPProxyURL", ArgumentSemantic.Strong)]
		CharArrayExt DSKPProxyURL { get; }

		// @property (nonatomic, strong, readonly) CharArrayExt * _Nullable MTMProxyURL;
		[NullAllowed, Export ("MTMProxyURL", ArgumentSemantic.Strong)]
		CharArrayExt MTMProxyURL { get; }

		// @property (readonly, nonatomic) NSInteger organizationID;
		[Export ("organizationID")]
		nint OrganizationID { get; }

		// @property (nonatomic, strong, readonly) CharArrayExt * _Nullable publicKeyExponent;
		[NullAllowed, Export ("publicKeyExponent", ArgumentSemantic.Strong)]
		CharArrayExt PublicKeyExponent { get; }

		// @property (nonatomic, strong, readonly) CharArrayExt * _Nullable publicKeyModulus;
		[NullAllowed, Export ("publicKeyModulus", ArgumentSemantic.Strong)]
		CharArrayExt PublicKeyModulus { get; }

		// @property (nonatomic, copy, readonly) NSArray<CharArrayExt *> * _Nullable trustedCertificates;
		[NullAllowed, Export ("trustedCertificates", ArgumentSemantic.Copy)]
		CharArrayExt[] TrustedCertificates { get; }

		// +(ServerInfo _Nullable)createWithCertificatePinningWithDskppProxyURL:(CharArrayExt * _Nonnull)dskppProxyURL mtmProxyURL:(CharArrayExt * _Nonnull)mtmProxyURL organizationID:(NSInteger)organizationID publicKeyModulus:(CharArrayExt * _Nullable)publicKeyModulus publicKeyExponent:(CharArrayExt * _Nullable)publicKeyExponent trustedCertificates:(NSArray<CharArrayExt *> * _Nonnull)trustedCertificates error:(NSError * _Nullable * _Nullable)error __attribute__((warn_unused_result));
		[Static, Export ("createWithCertificatePinningWithDskppProxyURL:mtmProxyURL:organizationID:publicKeyModulus:publicKeyExponent:trustedCertificates:error:")]
		[return: NullAllowed]
		ServerInfo CreateWithCertificatePinningWithDskppProxyURL (CharArrayExt dskppProxyURL, CharArrayExt mtmProxyURL, nint organizationID, [NullAllowed] CharArrayExt publicKeyModulus, [NullAllowed] CharArrayExt publicKeyExponent, CharArrayExt[] trustedCertificates, out NSError error);

		// +(ServerInfo * _Nullable)createWithDskppProxyURL:(CharArrayExt * _Nonnull)dskppProxyURL mtmProxyURL:(CharArrayExt * _Nonnull)mtmProxyURL organizationID:(NSInteger)organizationID publicKeyModulus:(CharArrayExt * _Nullable)publicKeyModulus publicKeyExponent:(CharArrayExt * _Nullable)publicKeyExponent __attribute__((warn_unused_result)) __attribute__((deprecated("use createWithPublicKeyPinningWithDskppProxyURL:mtmProxyURL:organizationID:publicKeyModulus:publicKeyExponent:trustedCertificates:error: instead ")));
		[Static, Export ("createWithDskppProxyURL:mtmProxyURL:organizationID:publicKeyModulus:publicKeyExponent:")]
		ServerInfo CreateWithDskppProxyURL (CharArrayExt dskppProxyURL, CharArrayExt mtmProxyURL, nint organizationID, [NullAllowed] CharArrayExt publicKeyModulus, [NullAllowed] CharArrayExt publicKeyExponent);

		// +(ServerInfo _Nullable)createWithPublicKeyPinningWithDskppProxyURL:(CharArrayExt * _Nonnull)dskppProxyURL mtmProxyURL:(CharArrayExt * _Nonnull)mtmProxyURL organizationID:(NSInteger)organizationID publicKeyModulus:(CharArrayExt * _Nullable)publicKeyModulus publicKeyExponent:(CharArrayExt * _Nullable)publicKeyExponent trustedCertificates:(NSArray<CharArrayExt *> * _Nonnull)trustedCertificates error:(NSError * _Nullable * _Nullable)error __attribute__((warn_unused_result));
		[Static, Export ("createWithPublicKeyPinningWithDskppProxyURL:mtmProxyURL:organizationID:publicKeyModulus:publicKeyExponent:trustedCertificates:error:")]
		[return: NullAllowed]
		ServerInfo CreateWithPublicKeyPinningWithDskppProxyURL (CharArrayExt dskppProxyURL, CharArrayExt mtmProxyURL, nint organizationID, [NullAllowed] CharArrayExt publicKeyModulus, [NullAllowed] CharArrayExt publicKeyExponent, CharArrayExt[] trustedCertificates, out NSError error);
	}

	// @interface StartRecoveryNotificationPayload : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC32StartRecoveryNotificationPayload")]
	interface StartRecoveryNotificationPayload
	{
		// @property (nonatomic, copy, readonly) NSString * _Nullable challenge;
		[NullAllowed, Export ("challenge")]
		string Challenge { get; }

		// @property (nonatomic, strong, readonly) CharArrayExt * _Nullable key;
		[NullAllowed, Export ("key", ArgumentSemantic.Strong)]
		CharArrayExt Key { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nullable tokenSN;
		[NullAllowed, Export ("tokenSN")]
		string TokenSN { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nullable type;
		[NullAllowed, Export ("type")]
		string Type { get; }
	}

	/// <summary>
	/// Empty interface that the binding generator pairs with the protocol below, so the protocol
	/// can be used as a parameter or field type. It is matched to the protocol by name, so renaming
	/// one side breaks the pairing. An app that conforms to the protocol through an Objective-C
	/// object rather than by subclassing the model is typed through this interface.
	/// </summary>
	interface ITamperingNotificationDelegate { }
	// @protocol TamperingNotificationDelegate
	[Model]
	[Protocol (Name = "_TtP16LANVOTIXTokenLibObjC29TamperingNotificationDelegate_"), BaseType (typeof(NSObject))]
	interface TamperingNotificationDelegate
	{
		// @required -(void)onTamperingDetectedWithDetectedTampering:(NSArray<DetectionTamperingType *> * _Nonnull)detectedTampering;
		[Abstract, Export ("onTamperingDetectedWithDetectedTampering:")]
		void OnTamperingDetectedWithDetectedTampering (DetectionTamperingType[] detectedTampering);
	}
}

using System;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace NativeLibrary {
	// @interface DetectionTamperingType : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC22DetectionTamperingType")]
	[DisableDefaultCtor]
	interface DetectionTamperingType
	{
		// @property (readonly, strong, nonatomic, class) DetectionTamperingType * _Nonnull Debug;
		[Static]
		[Export ("Debug", ArgumentSemantic.Strong)]
		DetectionTamperingType Debug { get; }

		// @property (readonly, strong, nonatomic, class) DetectionTamperingType * _Nonnull Hook;
		[Static]
		[Export ("Hook", ArgumentSemantic.Strong)]
		DetectionTamperingType Hook { get; }

		// @property (readonly, strong, nonatomic, class) DetectionTamperingType * _Nonnull Jailbreak;
		[Static]
		[Export ("Jailbreak", ArgumentSemantic.Strong)]
		DetectionTamperingType Jailbreak { get; }

		// @property (readonly, nonatomic) NSInteger rawValue;
		[Export ("rawValue")]
		nint RawValue { get; }

		// @property (readonly, strong, nonatomic, class) DetectionTamperingType * _Nonnull ScreenRecording;
		[Static]
		[Export ("ScreenRecording", ArgumentSemantic.Strong)]
		DetectionTamperingType ScreenRecording { get; }

		// @property (readonly, strong, nonatomic, class) DetectionTamperingType * _Nonnull Simulator;
		[Static]
		[Export ("Simulator", ArgumentSemantic.Strong)]
		DetectionTamperingType Simulator { get; }

		// -(instancetype _Nonnull)initWithRawValue:(NSInteger)rawValue __attribute__((objc_designated_initializer));
		[Export ("initWithRawValue:")]
		[DesignatedInitializer]
		IntPtr Constructor (nint rawValue);
	}

	// @interface GetAllAssignedTokensListResponse : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC32GetAllAssignedTokensListResponse")]
	[DisableDefaultCtor]
	interface GetAllAssignedTokensListResponse
	{
		// -(TokenList * _Nonnull)getTokenListInfo __attribute__((warn_unused_result));
		[Export ("getTokenListInfo")]
		TokenList TokenListInfo { get; }

		// -(NSString * _Nonnull)getUserId __attribute__((warn_unused_result));
		[Export ("getUserId")]
		string UserId { get; }
	}

	// @interface InitRecoveryNotificationPayload : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC31InitRecoveryNotificationPayload")]
	[DisableDefaultCtor]
	interface InitRecoveryNotificationPayload
	{
		// @property (readonly, copy, nonatomic) NSString * _Nonnull applicationName;
		[Export ("applicationName")]
		string ApplicationName { get; }

		// @property (readonly, copy, nonatomic) NSArray<NSString *> * _Nullable challengeInputs;
		[Export ("challengeInputs", ArgumentSemantic.Copy)]
		string [] ChallengeInputs { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull tokenSN;
		[Export ("tokenSN")]
		string TokenSN { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull type;
		[Export ("type")]
		string Type { get; }
	}

	// @interface MACNotificationPayload : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC22MACNotificationPayload")]
	[DisableDefaultCtor]
	interface MACNotificationPayload
	{
		// @property (copy, nonatomic) NSDictionary * _Nonnull content;
		[Export ("content", ArgumentSemantic.Copy)]
		NSDictionary Content { get; }

		// @property (copy, nonatomic) NSArray<NSString *> * _Nullable macValues;
		[Export ("macValues", ArgumentSemantic.Copy)]
		string [] MacValues { get; }

		// @property (copy, nonatomic) NSString * _Nonnull tokenSN;
		[Export ("tokenSN")]
		string TokenSN { get; }

		// @property (copy, nonatomic) NSString * _Nonnull transactionId;
		[Export ("transactionId")]
		string TransactionId { get; }
	}
}

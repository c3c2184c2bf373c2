using System;
using System.Runtime.InteropServices;
using ObjCRuntime;
using Foundation;
using UIKit;

namespace NativeLibrary
{
	// @interface IPStatusCodes : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC21InstantPaymentSDKObjC13IPStatusCodes")]
	interface IPStatusCodes
	{
		// +(NSInteger)IP_GENERAL_ERROR __attribute__((warn_unused_result));
		[Static]
		[Export ("IP_GENERAL_ERROR")]
		nint IP_GENERAL_ERROR { get; }

		// +(NSInteger)IP_INVALID_LICENCE_KEY_ERROR __attribute__((warn_unused_result));
		[Static]
		[Export ("IP_INVALID_LICENCE_KEY_ERROR")]
		nint IP_INVALID_LICENCE_KEY_ERROR { get; }

		// +(NSInteger)IP_INVALID_TRANSACTION_FORMAT __attribute__((warn_unused_result));
		[Static]
		[Export ("IP_INVALID_TRANSACTION_FORMAT")]
		nint IP_INVALID_TRANSACTION_FORMAT { get; }
	}

	// @interface TransactionQR : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC21InstantPaymentSDKObjC13TransactionQR")]
	[DisableDefaultCtor]
	interface TransactionQR
	{
		// @property (nonatomic, copy, readonly) NSString * _Nonnull transactionIdentificationCode;
		[Export ("transactionIdentificationCode")]
		string TransactionIdentificationCode { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull version;
		[Export ("version")]
		string Version { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull charEncoding;
		[Export ("charEncoding")]
		string CharEncoding { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull payeeAccountNumber;
		[Export ("payeeAccountNumber")]
		string PayeeAccountNumber { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull payeeName;
		[Export ("payeeName")]
		string PayeeName { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull payeeAddress;
		[Export ("payeeAddress")]
		string PayeeAddress { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull payeeCity;
		[Export ("payeeCity")]
		string PayeeCity { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull amountAndCurrency;
		[Export ("amountAndCurrency")]
		string AmountAndCurrency { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull payerAccountNumber;
		[Export ("payerAccountNumber")]
		string PayerAccountNumber { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull payerName;
		[Export ("payerName")]
		string PayerName { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull payerAddress;
		[Export ("payerAddress")]
		string PayerAddress { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull payerCity;
		[Export ("payerCity")]
		string PayerCity { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull paymentCode;
		[Export ("paymentCode")]
		string PaymentCode { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull paymentPurpose;
		[Export ("paymentPurpose")]
		string PaymentPurpose { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull mcc;
		[Export ("mcc")]
		string Mcc { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull oneTimePaymentCode;
		[Export ("oneTimePaymentCode")]
		string OneTimePaymentCode { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull cliendId;
		[Export ("cliendId")]
		string CliendId { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull ro;
		[Export ("ro")]
		string Ro { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull rl;
		[Export ("rl")]
		string Rl { get; }

		// @property (nonatomic, copy, readonly) NSString * _Nonnull rp;
		[Export ("rp")]
		string Rp { get; }

		// -(instancetype _Nonnull)initWithTransactionIdentificationCode:(NSString * _Nonnull)transactionIdentificationCode version:(NSString * _Nonnull)version charEncoding:(NSString * _Nonnull)charEncoding payeeAccountNumber:(NSString * _Nonnull)payeeAccountNumber payeeName:(NSString * _Nonnull)payeeName payeeAddress:(NSString * _Nonnull)payeeAddress payeeCity:(NSString * _Nonnull)payeeCity amountAndCurrency:(NSString * _Nonnull)amountAndCurrency payerAccountNumber:(NSString * _Nonnull)payerAccountNumber payerName:(NSString * _Nonnull)payerName payerAddress:(NSString * _Nonnull)payerAddress payerCity:(NSString * _Nonnull)payerCity paymentCode:(NSString * _Nonnull)paymentCode paymentPurpose:(NSString * _Nonnull)paymentPurpose mcc:(NSString * _Nonnull)mcc oneTimePaymentCode:(NSString * _Nonnull)oneTimePaymentCode cliendId:(NSString * _Nonnull)cliendId ro:(NSString * _Nullable)ro rl:(NSString * _Nullable)rl rp:(NSString * _Nullable)rp __attribute__((objc_designated_initializer));
		[Export ("initWithTransactionIdentificationCode:version:charEncoding:payeeAccountNumber:payeeName:payeeAddress:payeeCity:amountAndCurrency:payerAccountNumber:payerName:payerAddress:payerCity:paymentCode:paymentPurpose:mcc:oneTimePaymentCode:cliendId:ro:rl:rp:")]
		[DesignatedInitializer]
		IntPtr Constructor (string transactionIdentificationCode, string version, string charEncoding, string payeeAccountNumber, string payeeName, string payeeAddress, string payeeCity, string amountAndCurrency, string payerAccountNumber, string payerName, string payerAddress, string payerCity, string paymentCode, string paymentPurpose, string mcc, string oneTimePaymentCode, string cliendId, [NullAllowed] string ro, [NullAllowed] string rl, [NullAllowed] string rp);

		// +(instancetype _Nonnull)new;
		[Static]
		[Export ("new")]
		TransactionQR New ();
	}

	/// <summary>
	/// The Name has to match the name the native module registers for this protocol at runtime, so
	/// renaming the C# interface leaves the binding intact while editing the string breaks it.
	/// Every member is marked Abstract, so an adopting class must implement both callbacks and also
	/// supply a non-null view through ViewForQRScanner. Native code reaches these members only by
	/// their exported selectors, and nothing in managed code calls them directly. The conditional
	/// Preserve therefore keeps them through linking whenever the implementing type itself
	/// survives.
	/// </summary>
	[Protocol (BackwardsCompatibleCodeGeneration = false, Name = "_TtP21InstantPaymentSDKObjC21CaptureQRCodeDelegate_")]
	interface CaptureQRCodeDelegate
	{
		// @required -(void)didScanQRCodeWithScannedTransaction:(TransactionQR * _Nonnull)scannedTransaction;
		[Abstract]
		[Export ("didScanQRCodeWithScannedTransaction:")]
		[Preserve (Conditional = true)]
		void DidScanQRCodeWithScannedTransaction (TransactionQR scannedTransaction);

		// @required -(void)didFailedToScanWithError:(NSError * _Nonnull)error;
		[Abstract]
		[Export ("didFailedToScanWithError:")]
		[Preserve (Conditional = true)]
		void DidFailedToScanWithError (NSError error);

		// @required @property (readonly, nonatomic, strong) UIView * _Nonnull viewForQRScanner;
		[Abstract]
		[Export ("viewForQRScanner")]
		[Preserve (Conditional = true)]
		UIView ViewForQRScanner { get; }
	}
}

using CoreLocation;
using Foundation;
using ObjCRuntime;
using System;
using System.Runtime.CompilerServices;

namespace NativeLibrary
{
	// @interface PinConfiguration : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC16PinConfiguration")]
	[DisableDefaultCtor]
	interface PinConfiguration
	{
		// +(PinConfiguration * _Nonnull)createInstanceWithMinPinLength:(NSInteger)minPinLength maxPinLength:(NSInteger)maxPinLength allowAscendingDigits:(BOOL)allowAscendingDigits allowDescendingDigits:(BOOL)allowDescendingDigits allowEqualDigits:(BOOL)allowEqualDigits __attribute__((warn_unused_result));
		[Static]
		[Export ("createInstanceWithMinPinLength:maxPinLength:allowAscendingDigits:allowDescendingDigits:allowEqualDigits:")]
		PinConfiguration CreateInstanceWithMinPinLength (nint minPinLength, nint maxPinLength, bool allowAscendingDigits, bool allowDescendingDigits, bool allowEqualDigits);
	}
}

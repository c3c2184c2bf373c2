using CoreLocation;
using Foundation;
using ObjCRuntime;
using System.Runtime.CompilerServices;

namespace NativeLibrary
{
	// @interface RecoveryConstants : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC17RecoveryConstants")]
	interface RecoveryConstants
	{
	}
}

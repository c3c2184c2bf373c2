using ObjCRuntime;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Foundation;
using CoreGraphics;

#nullable enable

namespace NativeLibrary {
	[Protocol (Name="_TtP16LANVOTIXTokenLibObjC29TamperingNotificationDelegate_", WrapperType=typeof (TamperingNotificationDelegateWrapper))]
	[ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="OnTamperingDetectedWithDetectedTampering", Selector="onTamperingDetectedWithDetectedTampering:", ParameterType=new Type [] { typeof (NativeLibrary.DetectionTamperingType[]) }, ParameterByRef=new bool [] { false })]
	public interface ITamperingNotificationDelegate : INativeObject, IDisposable {
		[Export ("onTamperingDetectedWithDetectedTampering:") ]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		void OnTamperingDetectedWithDetectedTampering (NativeLibrary.DetectionTamperingType[] detectedTampering);
	}
}

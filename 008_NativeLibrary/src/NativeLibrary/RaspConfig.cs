/*
 * Declares, for the Xamarin binding generator, the C# surface of a native Objective-C class that
 * supplies a fixed set of configuration values. The generator turns each [Export] member into a
 * wrapper that sends the quoted selector to the native side, and [Static] members are sent to the
 * class rather than to an instance. Single values come from parameterless class properties,
 * grouped values come from properties that return arrays, and any instance exposes an integer raw
 * value. Because the default constructor is disabled, instances come only from these properties or
 * from initWithRawValue:, which is marked as the designated initializer.
 */
using CoreLocation;
using Foundation;
using ObjCRuntime;
using System;
using System.Runtime.CompilerServices;

namespace NativeLibrary
{
	// @interface RaspConfig : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC10RaspConfig")]
	[DisableDefaultCtor]
	interface RaspConfig
	{
		// +(RaspConfig * _Nonnull)DebugAll __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)DebugFakeValues __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)DebugNotifyUser __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)DebugSendToServer __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)DebugTerminateApp __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)HookAll __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)HookFakeValues __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)HookNotifyUser __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)HookSendToServer __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)HookTerminateApp __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)JailbreakAll __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)JailbreakFakeValues __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)JailbreakNotifyUser __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)JailbreakSendToServer __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)JailbreakTerminateApp __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)None __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)ScreenAll __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)ScreenFakeValues __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)ScreenNotifyUser __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)ScreenSendToServer __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)ScreenTerminateApp __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)SimulatorAll __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)SimulatorFakeValues __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)SimulatorNotifyUser __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)SimulatorSendToServer __attribute__((warn_unused_result));
		// +(RaspConfig * _Nonnull)SimulatorTerminateApp __attribute__((warn_unused_result));

		[Static]
		[Export ("DebugAll", ArgumentSemantic.Strong)]
		RaspConfig DebugAll { get; }

		/// <summary>
		/// ArgumentSemantic.Strong declares the returned object as a strong reference. Each getter
		/// like this one becomes a call to a class method with no arguments, whose selector must
		/// match the Export string character for character.
		/// </summary>
		[Static]
		[Export ("DebugFakeValues", ArgumentSemantic.Strong)]
		RaspConfig DebugFakeValues { get; }

		/// <summary>
		/// The Debug group, like the Hook, Jailbreak, Screen and Simulator groups below, has the
		/// same five suffixes: All, FakeValues, NotifyUser, SendToServer and TerminateApp. That
		/// gives twenty-five grouped single values, plus None.
		/// </summary>
		[Static]
		[Export ("DebugNotifyUser", ArgumentSemantic.Strong)]
		RaspConfig DebugNotifyUser { get; }

		[Static]
		[Export ("DebugSendToServer", ArgumentSemantic.Strong)]
		RaspConfig DebugSendToServer { get; }

		[Static]
		[Export ("DebugTerminateApp", ArgumentSemantic.Strong)]
		RaspConfig DebugTerminateApp { get; }

		/// <summary>
		/// The Export text, not the C# property name, decides which native member is reached.
		/// Renaming the property is therefore harmless, but altering the quoted selector makes the
		/// native runtime report an unrecognized selector when the getter is called.
		/// </summary>
		[Static]
		[Export ("HookAll", ArgumentSemantic.Strong)]
		RaspConfig HookAll { get; }

		[Static]
		[Export ("HookFakeValues", ArgumentSemantic.Strong)]
		RaspConfig HookFakeValues { get; }

		[Static]
		[Export ("HookNotifyUser", ArgumentSemantic.Strong)]
		RaspConfig HookNotifyUser { get; }

		[Static]
		[Export ("HookSendToServer", ArgumentSemantic.Strong)]
		RaspConfig HookSendToServer { get; }

		[Static]
		[Export ("HookTerminateApp", ArgumentSemantic.Strong)]
		RaspConfig HookTerminateApp { get; }

		/// <summary>
		/// The quoted selectors start with an uppercase letter, unlike the lowercase array
		/// selectors further down, so they must stay exactly as written here.
		/// </summary>
		[Static]
		[Export ("JailbreakAll", ArgumentSemantic.Strong)]
		RaspConfig JailbreakAll { get; }

		[Static]
		[Export ("JailbreakFakeValues", ArgumentSemantic.Strong)]
		RaspConfig JailbreakFakeValues { get; }

		[Static]
		[Export ("JailbreakNotifyUser", ArgumentSemantic.Strong)]
		RaspConfig JailbreakNotifyUser { get; }

		[Static]
		[Export ("JailbreakSendToServer", ArgumentSemantic.Strong)]
		RaspConfig JailbreakSendToServer { get; }

		[Static]
		[Export ("JailbreakTerminateApp", ArgumentSemantic.Strong)]
		RaspConfig JailbreakTerminateApp { get; }

		/// <summary>
		/// None is the only single value whose name has no category prefix. Its native value is
		/// returned in the same way as the others.
		/// </summary>
		[Static]
		[Export ("None", ArgumentSemantic.Strong)]
		RaspConfig None { get; }

		[Static]
		[Export ("ScreenAll", ArgumentSemantic.Strong)]
		RaspConfig ScreenAll { get; }

		[Static]
		[Export ("ScreenFakeValues", ArgumentSemantic.Strong)]
		RaspConfig ScreenFakeValues { get; }

		[Static]
		[Export ("ScreenNotifyUser", ArgumentSemantic.Strong)]
		RaspConfig ScreenNotifyUser { get; }

		[Static]
		[Export ("ScreenSendToServer", ArgumentSemantic.Strong)]
		RaspConfig ScreenSendToServer { get; }

		[Static]
		[Export ("ScreenTerminateApp", ArgumentSemantic.Strong)]
		RaspConfig ScreenTerminateApp { get; }

		[Static]
		[Export ("SimulatorAll", ArgumentSemantic.Strong)]
		RaspConfig SimulatorAll { get; }

		[Static]
		[Export ("SimulatorFakeValues", ArgumentSemantic.Strong)]
		RaspConfig SimulatorFakeValues { get; }

		[Static]
		[Export ("SimulatorNotifyUser", ArgumentSemantic.Strong)]
		RaspConfig SimulatorNotifyUser { get; }

		[Static]
		[Export ("SimulatorSendToServer", ArgumentSemantic.Strong)]
		RaspConfig SimulatorSendToServer { get; }

		/// <summary>
		/// This is the last of the single-value getters. The array-returning properties that follow
		/// use the same static, read-only pattern.
		/// </summary>
		[Static]
		[Export ("SimulatorTerminateApp", ArgumentSemantic.Strong)]
		RaspConfig SimulatorTerminateApp { get; }

		// +(NSArray<RaspConfig *> * _Nonnull)fakeForAll __attribute__((warn_unused_result));
		// +(NSArray<RaspConfig *> * _Nonnull)notifyUserForAll __attribute__((warn_unused_result));
		// +(NSArray<RaspConfig *> * _Nonnull)sendToServerForAll __attribute__((warn_unused_result));
		// +(NSArray<RaspConfig *> * _Nonnull)terminateAppForAll __attribute__((warn_unused_result));

		[Static, Export ("getAllDebug")]
		RaspConfig[] AllDebug { get; }

		/// <summary>
		/// For array properties, the generator converts the returned NSArray into a managed
		/// RaspConfig[] and wraps each native element as a RaspConfig.
		/// </summary>
		[Static, Export ("getAllHook")]
		RaspConfig[] AllHook { get; }

		[Static, Export ("getAllJailbreak")]
		RaspConfig[] AllJailbreak { get; }

		[Static, Export ("getAllScreen")]
		RaspConfig[] AllScreen { get; }

		[Static, Export ("getAllSimulator")]
		RaspConfig[] AllSimulator { get; }

		/// <summary>
		/// FakeForAll through TerminateAppForAll use selectors named after an action, while the
		/// getAll* selectors above are named after a category. Which values each array holds is
		/// decided entirely by the native class.
		/// </summary>
		[Static, Export ("fakeForAll")]
		RaspConfig[] FakeForAll { get; }

		[Static, Export ("notifyUserForAll")]
		RaspConfig[] NotifyUserForAll { get; }

		[Static, Export ("sendToServerForAll")]
		RaspConfig[] SendToServerForAll { get; }

		/// <summary>
		/// As with every property here, no setter is declared, so the binding exposes only a static
		/// getter.
		/// </summary>
		[Static, Export ("terminateAppForAll")]
		RaspConfig[] TerminateAppForAll { get; }

		// @property (readonly, nonatomic) NSInteger rawValue;
		[Export ("rawValue")]
		nint RawValue { get; }

		// -(instancetype _Nonnull)initWithRawValue:(NSInteger)rawValue;
		[Export ("initWithRawValue:")]
		[DesignatedInitializer]
		IntPtr Constructor (nint rawValue);
	}
}

/*
 * Exposes a native Objective-C class to managed code as an NSObject subclass, so it can be
 * created, wrapped and queried from C#. The three constructors cover the three ways a managed
 * instance gets its native counterpart: allocated and sent init, left for a subclass to
 * initialise, or wrapped around an existing native pointer. Every static property does the same
 * round trip. It sends a selector named after the property to the class object held in class_ptr,
 * then turns the returned NSString handle into a managed string. No value is cached on the managed
 * side, so each read crosses into native code again.
 */
namespace NativeLibrary {
	/// <summary>
	/// The registered name must match the native class exactly, because class_ptr below looks up
	/// the same literal. The true argument marks the type as a wrapper for a class that already
	/// exists natively, rather than one the managed side defines.
	/// </summary>
	[global::Foundation.Register ("_TtC16LANVOTIXTokenLibObjC10TokenEvent", true)]
	public class TokenEvent : global::Foundation.NSObject {
		/// <summary>
		/// NSObject consults ClassHandle when it allocates and messages instances, so returning
		/// class_ptr here points those operations at the native class instead of NSObject.
		/// </summary>
		public override global::System.IntPtr ClassHandle { get { return class_ptr; } }
		/// <summary>
		/// The base call with NSObjectFlag.Empty lets the base class skip its own initialisation,
		/// so init is sent exactly once, by the body below.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public TokenEvent () : base (global::Foundation.NSObjectFlag.Empty)
		{
			// This is true only when the runtime type lives in the same assembly as the Messaging
			// helpers, which is the case for TokenEvent itself. A managed subclass declared in
			// another assembly gets false and takes the super path.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;

			if (IsDirectBinding) {
				// On the direct path init is sent straight to this object's handle. The selector
				// name passed alongside lets InitializeHandle name the failing call if init yields
				// no object.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				// For a subclass from another assembly, init goes through SuperHandle. The native
				// superclass implementation then runs rather than one the subclass may have
				// exported under the same selector.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// This constructor performs no native init, so a derived class that uses it must
		/// initialise the handle itself. It still computes IsDirectBinding, which later messaging
		/// depends on.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected TokenEvent (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a native object that already exists, so no
		/// init is sent and the given handle is adopted as is.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal TokenEvent (global::System.IntPtr handle) : base (handle)
		{
			// The flag is recomputed here because, like the other constructors, this path bypasses
			// the default one that would otherwise set it.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// The class handle is resolved once, when the type is first initialised, and is then
		/// shared by ClassHandle and every static getter below. If the native class is not present
		/// in the app, the lookup cannot find it, and calls made on this handle will not reach the
		/// intended class.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		private readonly static global::System.IntPtr class_ptr = global::ObjCRuntime.Class.GetHandle ("_TtC16LANVOTIXTokenLibObjC10TokenEvent");
		/// <summary>
		/// Each static property reads a class-level string from the native side. The getter sends
		/// the selector to class_ptr (not to an instance), then NSString.FromHandle converts the
		/// returned pointer, giving null if the pointer is zero. Reading ACTIVATE_AND_LOAD, for
		/// example, sends "ACTIVATE_AND_LOAD" to the class object and returns whatever text the
		/// native class holds for it.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string ACTIVATE_AND_LOAD {
			// The Export name on the getter and the selector string in its body must stay
			// identical to the native selector. Renaming the C# property is harmless only if both
			// literals keep their current spelling.
			[global::Foundation.Export ("ACTIVATE_AND_LOAD")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("ACTIVATE_AND_LOAD"))); }
		}
		/// <summary>
		/// The value is whatever the native class returns at call time, so callers should compare
		/// it by string equality rather than by reference. Two reads may produce two distinct
		/// string objects.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string BLOCK_TOKEN {
			[global::Foundation.Export ("BLOCK_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("BLOCK_TOKEN"))); }
		}
		/// <summary>
		/// Selector.GetHandle is called on every read and resolves the selector by its name. A
		/// misspelled literal would send an unrecognised message to the class rather than fail at
		/// compile time.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string CALCULATE_CR {
			[global::Foundation.Export ("CALCULATE_CR")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("CALCULATE_CR"))); }
		}
		/// <summary>
		/// CALCULATE_MAC and CALCULATE_MAC_HOST_INFORMATION are separate selectors that return
		/// separate values; sharing a prefix does not make one derive from the other.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string CALCULATE_MAC {
			[global::Foundation.Export ("CALCULATE_MAC")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("CALCULATE_MAC"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string CALCULATE_MAC_HOST_INFORMATION {
			[global::Foundation.Export ("CALCULATE_MAC_HOST_INFORMATION")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("CALCULATE_MAC_HOST_INFORMATION"))); }
		}
		/// <summary>
		/// All getters are static and use no instance state, so they can be read without
		/// constructing a TokenEvent. They still depend on class_ptr having resolved.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string CALCULATE_MDS {
			[global::Foundation.Export ("CALCULATE_MDS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("CALCULATE_MDS"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string CALCULATE_OTP {
			[global::Foundation.Export ("CALCULATE_OTP")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("CALCULATE_OTP"))); }
		}
		/// <summary>
		/// Nothing here validates the returned string. An empty string or null from the native side
		/// reaches the caller unchanged.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string CHANGE_PIN {
			[global::Foundation.Export ("CHANGE_PIN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("CHANGE_PIN"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string CONFIRM_PAYMENT {
			[global::Foundation.Export ("CONFIRM_PAYMENT")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("CONFIRM_PAYMENT"))); }
		}
		/// <summary>
		/// The file adds no setters, so these values are read-only from managed code. Changing them
		/// would have to happen in the native class.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string DELETE_TOKEN {
			[global::Foundation.Export ("DELETE_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("DELETE_TOKEN"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string ENABLE_TOKEN {
			[global::Foundation.Export ("ENABLE_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("ENABLE_TOKEN"))); }
		}
		/// <summary>
		/// Long selector names such as this one are passed to the native runtime verbatim; no
		/// prefix or colon is added, because the getter takes no arguments.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string ENROLL_MOBILE_TOKEN_ON_ANOTHER_DEVICE {
			[global::Foundation.Export ("ENROLL_MOBILE_TOKEN_ON_ANOTHER_DEVICE")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("ENROLL_MOBILE_TOKEN_ON_ANOTHER_DEVICE"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GET_ALL_ASSIGNED_TOKEN_LIST {
			[global::Foundation.Export ("GET_ALL_ASSIGNED_TOKEN_LIST")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("GET_ALL_ASSIGNED_TOKEN_LIST"))); }
		}
		/// <summary>
		/// GET_TOKEN and GET_TOKEN_SN are distinct selectors that differ only in their suffix. A
		/// typo that drops the suffix would silently return the other value.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GET_TOKEN {
			[global::Foundation.Export ("GET_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("GET_TOKEN"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string GET_TOKEN_SN {
			[global::Foundation.Export ("GET_TOKEN_SN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("GET_TOKEN_SN"))); }
		}
		/// <summary>
		/// INIT_RECOVERY_PROCESS and START_RECOVERY_PROCESS below are independent reads. The
		/// binding imposes no order between them, and any ordering belongs to the code that uses
		/// the returned strings.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string INIT_RECOVERY_PROCESS {
			[global::Foundation.Export ("INIT_RECOVERY_PROCESS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("INIT_RECOVERY_PROCESS"))); }
		}
		/// <summary>
		/// LOAD_TOKEN has two biometric variants after it. Each variant is its own native
		/// class-level value, not a flag combined with this one.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string LOAD_TOKEN {
			[global::Foundation.Export ("LOAD_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("LOAD_TOKEN"))); }
		}
		/// <summary>
		/// Like every getter here, this makes one native message send per read. Code that reads it
		/// in a tight loop can keep the result in a local.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string LOAD_TOKEN_WITH_ADVANCED_BIOMETRICS {
			[global::Foundation.Export ("LOAD_TOKEN_WITH_ADVANCED_BIOMETRICS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("LOAD_TOKEN_WITH_ADVANCED_BIOMETRICS"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string LOAD_TOKEN_WITH_BIOMETRICS {
			[global::Foundation.Export ("LOAD_TOKEN_WITH_BIOMETRICS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("LOAD_TOKEN_WITH_BIOMETRICS"))); }
		}
		/// <summary>
		/// The BindingImpl attribute on each property marks it as generated and optimizable. Hand
		/// edits to these getters should keep the same simple send-and-convert shape so that this
		/// marking stays accurate.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string LOGIN_BY_MOBILE_TOKEN {
			[global::Foundation.Export ("LOGIN_BY_MOBILE_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("LOGIN_BY_MOBILE_TOKEN"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string MIGRATE_MOBILE_TOKEN {
			[global::Foundation.Export ("MIGRATE_MOBILE_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("MIGRATE_MOBILE_TOKEN"))); }
		}
		/// <summary>
		/// MIGRATE_MOBILE_TOKEN and this value are separate selectors. A caller that needs both
		/// must read each one.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string MIGRATE_MOBILE_TOKEN_TO_ANOTHER_DEVICE {
			[global::Foundation.Export ("MIGRATE_MOBILE_TOKEN_TO_ANOTHER_DEVICE")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("MIGRATE_MOBILE_TOKEN_TO_ANOTHER_DEVICE"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string RECOVER_TOKEN {
			[global::Foundation.Export ("RECOVER_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("RECOVER_TOKEN"))); }
		}
		/// <summary>
		/// Despite the name ending in WITH_ID, this getter takes no argument. Only the selector is
		/// sent, and a fixed string comes back.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string REGISTER_TOKEN_FOR_PUSH_WITH_ID {
			[global::Foundation.Export ("REGISTER_TOKEN_FOR_PUSH_WITH_ID")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("REGISTER_TOKEN_FOR_PUSH_WITH_ID"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string REJECT_PAYMENT {
			[global::Foundation.Export ("REJECT_PAYMENT")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("REJECT_PAYMENT"))); }
		}
		/// <summary>
		/// RELEASE_TOKEN and RELOAD_TOKEN differ by only a few letters. Check both the Export
		/// attribute and the GetHandle literal when editing either one.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string RELEASE_TOKEN {
			[global::Foundation.Export ("RELEASE_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("RELEASE_TOKEN"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string RELOAD_TOKEN {
			[global::Foundation.Export ("RELOAD_TOKEN")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("RELOAD_TOKEN"))); }
		}
		/// <summary>
		/// The RELOAD variants parallel the LOAD variants above. Each pair member has its own
		/// export and selector, so adding a new variant means adding a new property with both
		/// literals.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string RELOAD_TOKEN_WITH_ADVANCED_BIOMETRICS {
			[global::Foundation.Export ("RELOAD_TOKEN_WITH_ADVANCED_BIOMETRICS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("RELOAD_TOKEN_WITH_ADVANCED_BIOMETRICS"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string RELOAD_TOKEN_WITH_BIOMETRICS {
			[global::Foundation.Export ("RELOAD_TOKEN_WITH_BIOMETRICS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("RELOAD_TOKEN_WITH_BIOMETRICS"))); }
		}
		/// <summary>
		/// The REMOVE and SECURE biometric entries come in plain and advanced forms. As elsewhere,
		/// each form is fetched from the native class on its own.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string REMOVE_TOKEN_ADVANCED_BIOMETRICS_SECURITY {
			[global::Foundation.Export ("REMOVE_TOKEN_ADVANCED_BIOMETRICS_SECURITY")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("REMOVE_TOKEN_ADVANCED_BIOMETRICS_SECURITY"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string REMOVE_TOKEN_BIOMETRICS_SECURITY {
			[global::Foundation.Export ("REMOVE_TOKEN_BIOMETRICS_SECURITY")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("REMOVE_TOKEN_BIOMETRICS_SECURITY"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string SECURE_TOKEN_WITH_ADVANCED_BIOMETRICS {
			[global::Foundation.Export ("SECURE_TOKEN_WITH_ADVANCED_BIOMETRICS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("SECURE_TOKEN_WITH_ADVANCED_BIOMETRICS"))); }
		}
		/// <summary>
		/// Because the getter goes through class_ptr rather than ClassHandle, a managed subclass
		/// cannot redirect these reads to a different native class.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string SECURE_TOKEN_WITH_BIOMETRICS {
			[global::Foundation.Export ("SECURE_TOKEN_WITH_BIOMETRICS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("SECURE_TOKEN_WITH_BIOMETRICS"))); }
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string START_RECOVERY_PROCESS {
			[global::Foundation.Export ("START_RECOVERY_PROCESS")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("START_RECOVERY_PROCESS"))); }
		}
		/// <summary>
		/// This is the last class-level string property. Any new one should follow the same
		/// pattern: the Export attribute, a selector literal matching the native name, and
		/// conversion through NSString.FromHandle.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string VALIDATE_OTP {
			[global::Foundation.Export ("VALIDATE_OTP")]
			get { return global::Foundation.NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("VALIDATE_OTP"))); }
		}
	}
}

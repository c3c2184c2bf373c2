/*
 * Exposes a native Objective-C class of token status codes to managed code, so that status values
 * coming back from the native side can be compared against named values instead of raw numbers.
 * Every static property sends a class-level message to the native class held in class_ptr and
 * returns the nint the native side answers with. Nothing is cached, so each read is a fresh native
 * call. The constructors only create or wrap native instances, and none of the code lookups needs
 * an instance. class_ptr is resolved by the static field initializer before any property or
 * constructor first uses it.
 */
namespace NativeLibrary
{
	/// <summary>
	/// The registered name ties this managed type to an existing native class, and the true flag
	/// marks the type as a wrapper over that class rather than a new class to export to
	/// Objective-C. The same name is repeated in class_ptr at the bottom, and the two strings must
	/// stay identical.
	/// </summary>
	[Foundation.Register ("_TtC16LANVOTIXTokenLibObjC16TokenStatusCodes", true)]
	public unsafe class TokenStatusCodes : Foundation.NSObject
	{
		/// <summary>
		/// Returning the shared class_ptr tells the base NSObject and the runtime which native
		/// class this managed type stands for.
		/// </summary>
		public override System.IntPtr ClassHandle
		{
			get { return class_ptr; }
		}

		/// <summary>
		/// Creates a new native instance. The base call with NSObjectFlag.Empty keeps NSObject from
		/// running its own default initialisation, which leaves the init message below to this
		/// constructor.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[Foundation.Export ("init")]
		public TokenStatusCodes () : base (Foundation.NSObjectFlag.Empty)
		{
			// Compares the assembly of the object's actual runtime type with the messaging
			// helpers' assembly. For a plain TokenStatusCodes this is true, and for a subclass
			// declared in another assembly it is false. That result picks which of the two init
			// paths below runs.
			IsDirectBinding = this.GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				{
					// In the direct case, init is sent to the object itself. InitializeHandle then
					// adopts the pointer that init returns, because an Objective-C init may return
					// a different object than the one it was sent to.
					InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
				}
			} else {
				{
					// In the subclass case, init goes through objc_msgSendSuper with SuperHandle,
					// so dispatch starts at this class's native implementation. Sending init to
					// the object itself could instead run an init that the subclass exports in
					// place of this class's one.
					InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
				}
			}
		}

		/// <summary>
		/// Constructor for subclasses that perform their own native initialisation. It records the
		/// binding mode like the other constructors but sends no init message, so initialising the
		/// native object is left to the caller. EditorBrowsable Advanced hides it from default code
		/// completion.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected TokenStatusCodes (Foundation.NSObjectFlag t) : base (t)
		{
			// Computed here too so that IsDirectBinding holds a value whichever constructor built
			// the object.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, given by its pointer, and sends no init. The
		/// handle must therefore point at a live instance of the registered native class or a class
		/// derived from it. Being protected internal, it can be reached from this assembly and from
		/// subclasses, as well as by the runtime when it needs a managed wrapper for a native
		/// pointer.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal TokenStatusCodes (System.IntPtr handle) : base (handle)
		{
			// Set for the same reason as in the other constructors, so a wrapper created for an
			// instance of a managed subclass from another assembly gets false.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Every status property has this shape. The getter's Export attribute names a native
		/// selector, and the body sends that same selector to class_ptr, not to an instance, and
		/// returns the result. Because the value is fetched at run time, these properties are not
		/// C# constants and cannot be switch case labels, so compare results with == or pattern
		/// guards. When testing against several codes, read each property once into a local, since
		/// every read is a native call.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint ACTIVATION_TRY_COUNT_EXCEEDED
		{
			// The Export string and the string passed to Selector.GetHandle must match each other
			// and the native method name character for character. Renaming the C# property is
			// harmless, but changing either string breaks the lookup.
			[Foundation.Export ("ACTIVATION_TRY_COUNT_EXCEEDED")]
			get
			{
				// nint is pointer sized, so on a 64-bit device the code arrives as 64 bits.
				// Narrowing it to int before a comparison keeps its meaning only while the native
				// value fits in 32 bits.
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("ACTIVATION_TRY_COUNT_EXCEEDED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint ADVANCED_BIOMETRICS_ALREADY_ENABLED
		{
			[Foundation.Export ("ADVANCED_BIOMETRICS_ALREADY_ENABLED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("ADVANCED_BIOMETRICS_ALREADY_ENABLED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint ADVANCED_BIOMETRICS_NOT_DISABLED
		{
			[Foundation.Export ("ADVANCED_BIOMETRICS_NOT_DISABLED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("ADVANCED_BIOMETRICS_NOT_DISABLED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint ADVANCED_BIOMETRICS_NOT_ENABLED
		{
			[Foundation.Export ("ADVANCED_BIOMETRICS_NOT_ENABLED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("ADVANCED_BIOMETRICS_NOT_ENABLED"));
			}
		}

		/// <summary>
		/// The four APOCALYPSE properties share a prefix but nothing here groups them into a range.
		/// Adjacent names are not shown to have adjacent values, so a test for the whole group
		/// needs one equality check per code.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint APOCALYPSE_DECRYPTION_FAILED
		{
			[Foundation.Export ("APOCALYPSE_DECRYPTION_FAILED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("APOCALYPSE_DECRYPTION_FAILED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint APOCALYPSE_KEY_NOT_PROVIDED
		{
			[Foundation.Export ("APOCALYPSE_KEY_NOT_PROVIDED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("APOCALYPSE_KEY_NOT_PROVIDED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint APOCALYPSE_NOT_LOADED
		{
			[Foundation.Export ("APOCALYPSE_NOT_LOADED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("APOCALYPSE_NOT_LOADED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint APOCALYPSE_STORING_FAILED
		{
			[Foundation.Export ("APOCALYPSE_STORING_FAILED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("APOCALYPSE_STORING_FAILED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint AUTHORIZATION_EXCEPTION
		{
			[Foundation.Export ("AUTHORIZATION_EXCEPTION")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("AUTHORIZATION_EXCEPTION"));
			}
		}

		/// <summary>
		/// The BIOMETRICS properties run from here down to BIOMETRICS_USER_FALLBACK. As with every
		/// code in this class, the value comes from the loaded native class, so a status being
		/// checked and the property it is compared with must both come from that same native code.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_ALREADY_ENABLED
		{
			[Foundation.Export ("BIOMETRICS_ALREADY_ENABLED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_ALREADY_ENABLED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_APP_CANCEL
		{
			[Foundation.Export ("BIOMETRICS_APP_CANCEL")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_APP_CANCEL"));
			}
		}

		/// <summary>
		/// class_ptr is a static field, so this getter works without any TokenStatusCodes instance
		/// existing. The three constructors above play no part in reading codes.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_AUTHENTICATION_FAILED
		{
			[Foundation.Export ("BIOMETRICS_AUTHENTICATION_FAILED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_AUTHENTICATION_FAILED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_GENERAL_ERROR
		{
			[Foundation.Export ("BIOMETRICS_GENERAL_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_GENERAL_ERROR"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_INVALID_CONTEXT
		{
			[Foundation.Export ("BIOMETRICS_INVALID_CONTEXT")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_INVALID_CONTEXT"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_INVALID_GRACE_PERIOD
		{
			[Foundation.Export ("BIOMETRICS_INVALID_GRACE_PERIOD")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_INVALID_GRACE_PERIOD"));
			}
		}

		/// <summary>
		/// Reading any of these properties never touches IsDirectBinding or an instance handle.
		/// Only the constructors that create or wrap objects deal with those.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_LOCKOUT
		{
			[Foundation.Export ("BIOMETRICS_LOCKOUT")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_LOCKOUT"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_NOT_DISABLED
		{
			[Foundation.Export ("BIOMETRICS_NOT_DISABLED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_NOT_DISABLED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_NOT_ENABLED
		{
			[Foundation.Export ("BIOMETRICS_NOT_ENABLED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_NOT_ENABLED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_NOT_ENROLLED
		{
			[Foundation.Export ("BIOMETRICS_NOT_ENROLLED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_NOT_ENROLLED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_NOT_INTERACTIVE
		{
			[Foundation.Export ("BIOMETRICS_NOT_INTERACTIVE")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_NOT_INTERACTIVE"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_NOT_SUPPORTED
		{
			[Foundation.Export ("BIOMETRICS_NOT_SUPPORTED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_NOT_SUPPORTED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_OS_VERSION_TO_LOW
		{
			[Foundation.Export ("BIOMETRICS_OS_VERSION_TO_LOW")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_OS_VERSION_TO_LOW"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_PASSCODE_NOT_SET
		{
			[Foundation.Export ("BIOMETRICS_PASSCODE_NOT_SET")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_PASSCODE_NOT_SET"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_PERMISSION_NOT_SET
		{
			[Foundation.Export ("BIOMETRICS_PERMISSION_NOT_SET")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_PERMISSION_NOT_SET"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_SYSTEM_CANCEL
		{
			[Foundation.Export ("BIOMETRICS_SYSTEM_CANCEL")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_SYSTEM_CANCEL"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_UNABLE_TO_DELETE_DATA
		{
			[Foundation.Export ("BIOMETRICS_UNABLE_TO_DELETE_DATA")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_UNABLE_TO_DELETE_DATA"));
			}
		}

		/// <summary>
		/// Each read costs a selector lookup plus a native message. Selector.GetHandle maps the
		/// name to the runtime's registered selector, so the same string yields the same selector
		/// handle on every call.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_UNABLE_TO_RECOVER_KEYS
		{
			[Foundation.Export ("BIOMETRICS_UNABLE_TO_RECOVER_KEYS")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_UNABLE_TO_RECOVER_KEYS"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_UNABLE_TO_SAVE_DATA
		{
			[Foundation.Export ("BIOMETRICS_UNABLE_TO_SAVE_DATA")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_UNABLE_TO_SAVE_DATA"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_UNALBE_TO_GENERATE_KEYS
		{
			[Foundation.Export ("BIOMETRICS_UNALBE_TO_GENERATE_KEYS")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_UNALBE_TO_GENERATE_KEYS"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_UNALBE_TO_READ_DATA
		{
			[Foundation.Export ("BIOMETRICS_UNALBE_TO_READ_DATA")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_UNALBE_TO_READ_DATA"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_UNAVAILABLE
		{
			[Foundation.Export ("BIOMETRICS_UNAVAILABLE")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_UNAVAILABLE"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_USER_CANCEL
		{
			[Foundation.Export ("BIOMETRICS_USER_CANCEL")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_USER_CANCEL"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint BIOMETRICS_USER_FALLBACK
		{
			[Foundation.Export ("BIOMETRICS_USER_FALLBACK")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("BIOMETRICS_USER_FALLBACK"));
			}
		}

		/// <summary>
		/// Reading several codes from different threads changes no managed state. The only managed
		/// field involved is class_ptr, which is assigned once and only read afterwards.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint EMPTY_TRUSTED_CERTIFICATES_ARRAY
		{
			[Foundation.Export ("EMPTY_TRUSTED_CERTIFICATES_ARRAY")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("EMPTY_TRUSTED_CERTIFICATES_ARRAY"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint INTERNAL_ERROR
		{
			[Foundation.Export ("INTERNAL_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("INTERNAL_ERROR"));
			}
		}

		/// <summary>
		/// The destination and source keychain access group codes are separate selectors. A caller
		/// that wants to treat both alike has to compare against each of them.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint INVALID_DESTINATION_KEYCHAIN_ACCESS_GROUP
		{
			[Foundation.Export ("INVALID_DESTINATION_KEYCHAIN_ACCESS_GROUP")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("INVALID_DESTINATION_KEYCHAIN_ACCESS_GROUP"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint INVALID_SOURCE_KEYCHAIN_ACCESS_GROUP
		{
			[Foundation.Export ("INVALID_SOURCE_KEYCHAIN_ACCESS_GROUP")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("INVALID_SOURCE_KEYCHAIN_ACCESS_GROUP"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint KEYCHAIN_ACCESS_GROUP_GENERAL_ERROR
		{
			[Foundation.Export ("KEYCHAIN_ACCESS_GROUP_GENERAL_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("KEYCHAIN_ACCESS_GROUP_GENERAL_ERROR"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint NETWORK_ERROR
		{
			[Foundation.Export ("NETWORK_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("NETWORK_ERROR"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint PAYMENT_NOT_CONFIRMED
		{
			[Foundation.Export ("PAYMENT_NOT_CONFIRMED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("PAYMENT_NOT_CONFIRMED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint PERMANENT_STORAGE_ERROR
		{
			[Foundation.Export ("PERMANENT_STORAGE_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("PERMANENT_STORAGE_ERROR"));
			}
		}

		/// <summary>
		/// This is its own selector, like TOKEN_ARCHIVED_MAX_COUNT_REACHED further down. The shared
		/// suffix in the two names does not make one code stand for the other.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint PIN_CHANGE_TOKEN_ARCHIVED_MAX_COUNT_REACHED
		{
			[Foundation.Export ("PIN_CHANGE_TOKEN_ARCHIVED_MAX_COUNT_REACHED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("PIN_CHANGE_TOKEN_ARCHIVED_MAX_COUNT_REACHED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint RSA_DECRYPTION_ERROR
		{
			[Foundation.Export ("RSA_DECRYPTION_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("RSA_DECRYPTION_ERROR"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint RSA_ENCRYPTION_ERROR
		{
			[Foundation.Export ("RSA_ENCRYPTION_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("RSA_ENCRYPTION_ERROR"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_ALREADY_EXIST
		{
			[Foundation.Export ("TOKEN_ALREADY_EXIST")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_ALREADY_EXIST"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_ARCHIVED
		{
			[Foundation.Export ("TOKEN_ARCHIVED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_ARCHIVED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_ARCHIVED_MAX_COUNT_REACHED
		{
			[Foundation.Export ("TOKEN_ARCHIVED_MAX_COUNT_REACHED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_ARCHIVED_MAX_COUNT_REACHED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_BLOCKED_BY_RECOVERY
		{
			[Foundation.Export ("TOKEN_BLOCKED_BY_RECOVERY")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_BLOCKED_BY_RECOVERY"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_CERTIFICATE_PINNING_FAILED
		{
			[Foundation.Export ("TOKEN_CERTIFICATE_PINNING_FAILED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_CERTIFICATE_PINNING_FAILED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_DISK_LOAD_FAILED
		{
			[Foundation.Export ("TOKEN_DISK_LOAD_FAILED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_DISK_LOAD_FAILED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_DISK_SAVE_FAILED
		{
			[Foundation.Export ("TOKEN_DISK_SAVE_FAILED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_DISK_SAVE_FAILED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_DOESNT_EXIST
		{
			[Foundation.Export ("TOKEN_DOESNT_EXIST")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_DOESNT_EXIST"));
			}
		}

		/// <summary>
		/// The property and selector names are taken exactly as the native class spells them. Code
		/// that searches for a status should use these names as written.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_ERROR_UNABLE_TO_ACTIVATE_TOKEN
		{
			[Foundation.Export ("TOKEN_ERROR_UNABLE_TO_ACTIVATE_TOKEN")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_ERROR_UNABLE_TO_ACTIVATE_TOKEN"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_GENERAL_ERROR
		{
			[Foundation.Export ("TOKEN_GENERAL_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_GENERAL_ERROR"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_INTERNAL_ADMIN_SLOT
		{
			[Foundation.Export ("TOKEN_INTERNAL_ADMIN_SLOT")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_INTERNAL_ADMIN_SLOT"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_INTERNAL_STORAGE_ERROR
		{
			[Foundation.Export ("TOKEN_INTERNAL_STORAGE_ERROR")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_INTERNAL_STORAGE_ERROR"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_INVALID_NAME
		{
			[Foundation.Export ("TOKEN_INVALID_NAME")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_INVALID_NAME"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_LICENCE_KEY_NOT_VALID
		{
			[Foundation.Export ("TOKEN_LICENCE_KEY_NOT_VALID")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_LICENCE_KEY_NOT_VALID"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_NOT_ACTIVATED
		{
			[Foundation.Export ("TOKEN_NOT_ACTIVATED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_NOT_ACTIVATED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_NOT_LOADED
		{
			[Foundation.Export ("TOKEN_NOT_LOADED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_NOT_LOADED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TOKEN_NOT_READY
		{
			[Foundation.Export ("TOKEN_NOT_READY")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TOKEN_NOT_READY"));
			}
		}

		/// <summary>
		/// Three properties carry a try count in their names: this one,
		/// ACTIVATION_TRY_COUNT_EXCEEDED and VALIDATE_RESPONSE_DID_NOT_PASS_TRY_COUNT_REACHED. Each
		/// sends its own selector, and nothing here says whether their values differ, so check for
		/// each one separately.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint TRY_COUNT_REACHED
		{
			[Foundation.Export ("TRY_COUNT_REACHED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("TRY_COUNT_REACHED"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint UNAVAILABLE_SHARING_GROUP_SPECIFIED
		{
			[Foundation.Export ("UNAVAILABLE_SHARING_GROUP_SPECIFIED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("UNAVAILABLE_SHARING_GROUP_SPECIFIED"));
			}
		}

		/// <summary>
		/// The value returned is a status code taken from the native class, not an HTTP status. No
		/// member of this class carries the HTTP code itself.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint UNEXPECTED_HTTP_STATUS_CODE
		{
			[Foundation.Export ("UNEXPECTED_HTTP_STATUS_CODE")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("UNEXPECTED_HTTP_STATUS_CODE"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint VALIDATE_OTP_DID_NOT_PASS
		{
			[Foundation.Export ("VALIDATE_OTP_DID_NOT_PASS")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("VALIDATE_OTP_DID_NOT_PASS"));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint VALIDATE_RESPONSE_DID_NOT_PASS
		{
			[Foundation.Export ("VALIDATE_RESPONSE_DID_NOT_PASS")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("VALIDATE_RESPONSE_DID_NOT_PASS"));
			}
		}

		/// <summary>
		/// This code and VALIDATE_RESPONSE_DID_NOT_PASS above are separate selectors. A check for a
		/// failed response that should also cover the case where the try limit was reached must
		/// test both.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static nint VALIDATE_RESPONSE_DID_NOT_PASS_TRY_COUNT_REACHED
		{
			[Foundation.Export ("VALIDATE_RESPONSE_DID_NOT_PASS_TRY_COUNT_REACHED")]
			get
			{
				return ApiDefinition.Messaging.nint_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("VALIDATE_RESPONSE_DID_NOT_PASS_TRY_COUNT_REACHED"));
			}
		}

		/// <summary>
		/// Looked up once when the type's static fields initialise, which happens before the first
		/// property read or constructor runs, and then shared by ClassHandle and every getter. The
		/// name must equal the one in the Register attribute, and the lookup depends on that class
		/// being present in the native code loaded into the process.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly System.IntPtr class_ptr = ObjCRuntime.Class.GetHandle ("_TtC16LANVOTIXTokenLibObjC16TokenStatusCodes");

	}
}

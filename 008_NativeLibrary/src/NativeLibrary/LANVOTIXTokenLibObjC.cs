/*
 * Exposes two native Objective-C classes to managed code as NSObject subclasses, each resolving
 * its native class by registered name once and returning it through ClassHandle. Every constructor
 * sets IsDirectBinding, which is true only when the runtime type belongs to the same assembly as
 * ApiDefinition.Messaging. TokenList offers two read-only string properties, each fetched by
 * sending a selector to the native object. TokenNotificationType can be created from managed code
 * through the native init.
 */
using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace NativeLibrary {
	[Register ("_TtC16LANVOTIXTokenLibObjC9TokenList", true)]
	public unsafe class TokenList : NSObject {
		public override IntPtr ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected TokenList (NSObjectFlag t) : base (t)
		{
			// Comparing assemblies rather than exact types means a subclass declared in another
			// assembly gets false, so its calls go through the superclass path.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal TokenList (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string TokenProfileName {
			[Export ("getTokenProfileName")]
			get {
				// A direct binding messages this object's own handle, while a subclass uses
				// objc_msgSendSuper on SuperHandle so the native getter runs.
				if (IsDirectBinding) {
					return NSString.FromHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("getTokenProfileName")));
				} else {
					return NSString.FromHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("getTokenProfileName")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string TokenSN {
			[Export ("getTokenSN")]
			get {
				// Dispatches the same way as TokenProfileName, only with the getTokenSN selector.
				if (IsDirectBinding) {
					return NSString.FromHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("getTokenSN")));
				} else {
					return NSString.FromHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("getTokenSN")));
				}
			}
		}

		/// <summary>
		/// Read once at type initialization, and returned by ClassHandle on every call.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly IntPtr 	class_ptr =
			Class.GetHandle ("_TtC16LANVOTIXTokenLibObjC9TokenList");
	} // class TokenList

	[Register ("_TtC16LANVOTIXTokenLibObjC21TokenNotificationType", true)]
	public unsafe class TokenNotificationType : NSObject {
		public override IntPtr ClassHandle => class_ptr;

		[Export ("init")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public TokenNotificationType () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;

			// NSObjectFlag.Empty gave only a managed shell, so the native object is produced by
			// this init message, and InitializeHandle attaches the result.
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected TokenNotificationType (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal TokenNotificationType (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly IntPtr 	class_ptr =
			Class.GetHandle ("_TtC16LANVOTIXTokenLibObjC21TokenNotificationType");
	} // class TokenNotificationType
} // namespace NativeLibrary

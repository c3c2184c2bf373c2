/*
 * Wraps a native Objective-C class of character sequences so managed code can build one from a
 * string or an array of numbers, slice and append them, read their length and text, and recycle
 * them. Every member becomes a message send through Messaging, using the selector named in its
 * Export attribute. Instance members check IsDirectBinding, which each constructor sets, to choose
 * between sending to Handle or to SuperHandle. Methods that can fail give the runtime the address
 * of a zeroed pointer, then wrap whatever it writes there as an NSError out value.
 */
namespace NativeLibrary {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Foundation;
	using ObjCRuntime;
	using Security;
	using CoreBluetooth;
	using CoreImage;
	using UIKit;
	using ApiDefinition;
	/// <summary>
	/// Maps this managed class to the native class name given here; the same string is looked up
	/// for class_ptr, so the two must stay equal.
	/// </summary>
	[Register ("_TtC16LANVOTIXTokenLibObjC12CharArrayExt", true)]
	public class CharArrayExt : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("_TtC16LANVOTIXTokenLibObjC12CharArrayExt");
		public override IntPtr ClassHandle { get {return class_ptr;} }
		// - (nonnull instancetype)init;
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public CharArrayExt () : base (NSObjectFlag.Empty)
		{
			// Constructors also run for subclasses, so the test is made per instance rather than
			// once for the type.
			IsDirectBinding = this.GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// init may return a different object than the one allocated, so the handle is
				// taken from the send's result rather than kept.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected CharArrayExt (NSObjectFlag t) : base (t) {
			IsDirectBinding = this.GetType ().Assembly == Messaging.this_assembly;
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal CharArrayExt (IntPtr handle) : base (handle) {
			IsDirectBinding = this.GetType ().Assembly == Messaging.this_assembly;
		}
		// - (CharArrayExt * _Nullable)appendWithOther:(CharArrayExt * _Nonnull)other recycleCurrentInstance:(BOOL)recycleCurrentInstance error:(NSError * _Nullable * _Nullable)error;
		[Export ("appendWithOther:recycleCurrentInstance:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CharArrayExt AppendWithOther (CharArrayExt other, bool recycleCurrentInstance, out NSError error)
		{
			// Checked before other.Handle is read, which would otherwise throw
			// NullReferenceException.
			if (other == null)
				throw new ArgumentNullException ("other");
			// The error slot starts at zero, so a success path that leaves it untouched yields a
			// null error.
			IntPtr arg3 = IntPtr.Zero;
			CharArrayExt __result;
			if (IsDirectBinding) {
				__result = Runtime.GetNSObject<CharArrayExt> (Messaging.IntPtr_objc_msgSend_IntPtr_bool_ref_IntPtr (this.Handle, Selector.GetHandle ("appendWithOther:recycleCurrentInstance:error:"), other.Handle, recycleCurrentInstance, ref arg3));
			} else {
				__result = Runtime.GetNSObject<CharArrayExt> (Messaging.IntPtr_objc_msgSendSuper_IntPtr_bool_ref_IntPtr (this.SuperHandle, Selector.GetHandle ("appendWithOther:recycleCurrentInstance:error:"), other.Handle, recycleCurrentInstance, ref arg3));
			}
			// A nonzero slot is wrapped as NSError. The returned object can be null on failure,
			// because GetNSObject maps a zero handle to null.
			error = arg3 == IntPtr.Zero ? null : Runtime.GetNSObject<NSError> (arg3);
			return __result;
		}
		// - (void)recycle;
		[Export ("recycle")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Recycle ()
		{
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("recycle"));
			} else {
				Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("recycle"));
			}
		}
		// - (CharArrayExt * _Nullable)subSequenceWithStartIndex:(NSInteger)startIndex endIndex:(NSInteger)endIndex error:(NSError * _Nullable * _Nullable)error;
		[Export ("subSequenceWithStartIndex:endIndex:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CharArrayExt SubSequenceWithStartIndex (nint startIndex, nint endIndex, out NSError error)
		{
			// The indexes are passed to the native side unchanged; this managed code does no range
			// check, so any bounds rule comes from the native method and is reported through the
			// error slot.
			IntPtr arg3 = IntPtr.Zero;
			CharArrayExt __result;
			if (IsDirectBinding) {
				__result = Runtime.GetNSObject<CharArrayExt> (Messaging.IntPtr_objc_msgSend_nint_nint_ref_IntPtr (this.Handle, Selector.GetHandle ("subSequenceWithStartIndex:endIndex:error:"), startIndex, endIndex, ref arg3));
			} else {
				__result = Runtime.GetNSObject<CharArrayExt> (Messaging.IntPtr_objc_msgSendSuper_nint_nint_ref_IntPtr (this.SuperHandle, Selector.GetHandle ("subSequenceWithStartIndex:endIndex:error:"), startIndex, endIndex, ref arg3));
			}
			error = arg3 == IntPtr.Zero ? null : Runtime.GetNSObject<NSError> (arg3);
			return __result;
		}
		// +(CharArrayExt * __nonnull _Nonnull)valueOfByteArray:(NSArray<NSNumber *> * __nonnull _Nonnull)byteArray;
		[Export ("valueOfByteArray:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static CharArrayExt ValueOfByteArray (NSNumber[] byteArray)
		{
			if (byteArray == null)
				throw new ArgumentNullException ("byteArray");
			// Builds a temporary NSArray from the numbers for this call and disposes it only after
			// the send returns.
			var nsa_byteArray = NSArray.FromNSObjects (byteArray);
			var __result = Runtime.GetNSObject<CharArrayExt> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, Selector.GetHandle ("valueOfByteArray:"), nsa_byteArray.Handle));
			nsa_byteArray.Dispose ();
			return __result;
		}
		// +(CharArrayExt * __nonnull _Nonnull)valueOfString:(NSString * __nonnull _Nonnull)string;
		[Export ("valueOfString:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static CharArrayExt ValueOfString (string @string)
		{
			if (@string == null)
				throw new ArgumentNullException ("@string");
			// The native string must stay valid for the whole send, which is why ReleaseNative is
			// called only afterwards.
			var nsstring = NSString.CreateNative (@string);
			var __result = Runtime.GetNSObject<CharArrayExt> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, Selector.GetHandle ("valueOfString:"), nsstring));
			NSString.ReleaseNative (nsstring);
			return __result;
		}
		// @property (readonly, nonatomic) NSInteger count;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nint Count {
			[Export ("count")]
			get {
				if (IsDirectBinding) {
					// Read fresh on every access; nothing is cached on the managed side, so the
					// value follows appends or recycling done natively.
					return Messaging.nint_objc_msgSend (this.Handle, Selector.GetHandle ("count"));
				} else {
					return Messaging.nint_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("count"));
				}
			}
		}
		// @property (readonly, nonatomic) BOOL recycled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool Recycled {
			[Export ("recycled")]
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("recycled"));
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("recycled"));
				}
			}
		}
		// @property (nonatomic, readonly, copy) NSString * _Nonnull toString;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual new string ToString {
			// Declared new, so this property hides the inherited ToString method only when the
			// static type is CharArrayExt; through object or NSObject the inherited method is
			// still called.
			[Export ("toString")]
			get {
				if (IsDirectBinding) {
					// NSString.FromHandle copies the native text into a managed string.
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("toString")));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("toString")));
				}
			}
		}
	}
}

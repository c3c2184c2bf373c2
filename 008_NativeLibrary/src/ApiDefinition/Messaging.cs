/*
 * Declares typed entry points into the Objective-C runtime's two message dispatchers, objc_msgSend
 * and objc_msgSendSuper, so that managed bindings can call native methods. The native dispatcher
 * is a single symbol, so it must be called with the exact argument and return types of the method
 * it reaches. Each managed name therefore encodes the return type first and then the argument
 * types in order. Binding classes such as CharArrayExt pass a selector handle from
 * Selector.GetHandle as the second argument. They choose the plain variant with their own Handle,
 * or the Super variant with SuperHandle, by comparing their type's assembly with the reference
 * kept at the end of the class.
 */
namespace ApiDefinition {
	/// <summary>
	/// All members are static externs plus one static field, so callers never need an instance; the
	/// class is internal, which keeps these raw signatures inside this assembly's bindings.
	/// </summary>
	internal class Messaging {
		/// <summary>
		/// Absolute path of the system Objective-C runtime; every DllImport below resolves its
		/// entry point from this one library, so changing it redirects all message sends at once.
		/// </summary>
		private const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";
		/// <summary>
		/// Sends a selector with no arguments and reads a pointer-sized result. CharArrayExt uses
		/// it for init, whose result becomes the instance handle, and for the toString getter,
		/// whose result is converted to a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend (System.IntPtr receiever, System.IntPtr selector);
		/// <summary>
		/// Same shape routed through objc_msgSendSuper, whose first argument in the Objective-C
		/// runtime is a pointer to an objc_super record rather than the object itself. That record
		/// holds the receiver and the class to start method lookup from, and it is why callers pass
		/// SuperHandle here instead of Handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper (System.IntPtr receiever, System.IntPtr selector);
		/// <summary>
		/// One pointer argument after the selector. The class methods valueOfByteArray: and
		/// valueOfString: send it to the class pointer rather than to an instance, passing an
		/// NSArray handle or a native NSString pointer as arg1.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr (System.IntPtr receiever, System.IntPtr selector, System.IntPtr arg1);
		/// <summary>
		/// Super form of the one-pointer send; the receiver argument must be an objc_super pointer,
		/// not an object handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr (System.IntPtr receiever, System.IntPtr selector, System.IntPtr arg1);
		/// <summary>
		/// Returns nint so that an NSInteger result is read at the platform's pointer width; the
		/// count getter relies on this to get the full value on 64-bit targets.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern nint nint_objc_msgSend (System.IntPtr receiver, System.IntPtr selector);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern nint nint_objc_msgSendSuper (System.IntPtr receiver, System.IntPtr selector);
		/// <summary>
		/// Zero-argument query whose native result is read as a managed bool, as the recycled
		/// getter does.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend (System.IntPtr receiver, System.IntPtr selector);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper (System.IntPtr receiver, System.IntPtr selector);
		/// <summary>
		/// No result is read back; used for messages such as recycle that are sent only for their
		/// effect on the receiver.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend (System.IntPtr receiver, System.IntPtr selector);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper (System.IntPtr receiver, System.IntPtr selector);
		/// <summary>
		/// Argument order follows the selector's parts: object pointer, flag, then the address of
		/// an error slot. appendWithOther:recycleCurrentInstance:error: is sent this way with the
		/// slot starting at IntPtr.Zero. The native side may write an NSError pointer into it, and
		/// the caller inspects it after the send returns.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_bool_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, bool arg2, ref System.IntPtr arg3);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_bool_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, bool arg2, ref System.IntPtr arg3);
		/// <summary>
		/// Two NSInteger values followed by an error slot, matching
		/// subSequenceWithStartIndex:endIndex:error:. Using nint keeps each index at the native
		/// NSInteger width, so the managed and native signatures agree.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_nint_nint_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, nint arg1, nint arg2, ref System.IntPtr arg3);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_nint_nint_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, nint arg1, nint arg2, ref System.IntPtr arg3);
		/// <summary>
		/// Single NSInteger argument with a pointer result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_nint (System.IntPtr receiver, System.IntPtr selector, nint arg1);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_nint (System.IntPtr receiver, System.IntPtr selector, nint arg1);
		/// <summary>
		/// Two NSInteger values and three flags in this fixed order. The dispatcher does no type
		/// checking, so a caller must supply the values in exactly these positions or the native
		/// method reads them in the wrong slots.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_nint_nint_bool_bool_bool (System.IntPtr receiver, System.IntPtr selector, nint arg1, nint arg2, bool arg3, bool arg4, bool arg5);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_nint_nint_bool_bool_bool (System.IntPtr receiver, System.IntPtr selector, nint arg1, nint arg2, bool arg3, bool arg4, bool arg5);
		/// <summary>
		/// Seven arguments, with the one integer at arg3 and a ref slot last. When calling, the
		/// positions of the nint and the IntPtr arguments must be kept exactly as named.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_nint_IntPtr_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, nint arg3, System.IntPtr arg4, System.IntPtr arg5, System.IntPtr arg6, ref System.IntPtr arg7);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_nint_IntPtr_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, nint arg3, System.IntPtr arg4, System.IntPtr arg5, System.IntPtr arg6, ref System.IntPtr arg7);
		/// <summary>
		/// Same leading five arguments as the previous pair, without the trailing ref slot.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_nint_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, nint arg3, System.IntPtr arg4, System.IntPtr arg5);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_nint_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, nint arg3, System.IntPtr arg4, System.IntPtr arg5);
		/// <summary>
		/// One pointer argument and no result, the shape of a setter-like message.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1);
		/// <summary>
		/// Flag result with one pointer argument.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1);
		/// <summary>
		/// Flag result with two pointer arguments; the variants that follow extend this with a
		/// trailing flag or with ref slots.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_bool (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, bool arg3);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_bool (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, bool arg3);
		/// <summary>
		/// Here the ref slot is the last argument. The native side receives the address of the
		/// caller's variable, so anything it writes there is visible to the caller once the send
		/// returns.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, ref System.IntPtr arg4);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, ref System.IntPtr arg4);
		/// <summary>
		/// A pointer and a flag, with a flag result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_bool (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, bool arg2);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_bool (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, bool arg2);
		/// <summary>
		/// Ten arguments with the ref slot at arg8 followed by two more pointers. The managed name
		/// spells out this order so each position stays unambiguous among near-identical overloads.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, System.IntPtr arg5, System.IntPtr arg6, System.IntPtr arg7, ref System.IntPtr arg8, System.IntPtr arg9, System.IntPtr arg10);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, System.IntPtr arg5, System.IntPtr arg6, System.IntPtr arg7, ref System.IntPtr arg8, System.IntPtr arg9, System.IntPtr arg10);
		/// <summary>
		/// Four pointers and a trailing ref slot, with a pointer result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, ref System.IntPtr arg5);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, ref System.IntPtr arg5);
		/// <summary>
		/// Four pointers, a flag, then a ref slot; the flag sits between the pointers and the slot,
		/// matching the native parameter order.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_bool_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, bool arg5, ref System.IntPtr arg6);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_bool_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, bool arg5, ref System.IntPtr arg6);
		/// <summary>
		/// Two pointers and a ref slot; a shorter form of the same pattern.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, ref System.IntPtr arg3);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, ref System.IntPtr arg3);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_bool_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, bool arg3, ref System.IntPtr arg4);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_bool_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, bool arg3, ref System.IntPtr arg4);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, ref System.IntPtr arg2);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, ref System.IntPtr arg2);
		/// <summary>
		/// Unlike the pair above, the ref slot is in the middle (arg4), with two more pointers
		/// after it, so the written value comes back through a non-final argument.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, ref System.IntPtr arg4, System.IntPtr arg5, System.IntPtr arg6);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, ref System.IntPtr arg4, System.IntPtr arg5, System.IntPtr arg6);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, ref System.IntPtr arg3, System.IntPtr arg4, System.IntPtr arg5);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, ref System.IntPtr arg3, System.IntPtr arg4, System.IntPtr arg5);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, ref System.IntPtr arg4);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, ref System.IntPtr arg4);
		/// <summary>
		/// The ref slot is second here, directly after one pointer argument.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, ref System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, ref System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, System.IntPtr arg5, System.IntPtr arg6, ref System.IntPtr arg7, System.IntPtr arg8, System.IntPtr arg9);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, System.IntPtr arg5, System.IntPtr arg6, ref System.IntPtr arg7, System.IntPtr arg8, System.IntPtr arg9);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, ref System.IntPtr arg5, System.IntPtr arg6, System.IntPtr arg7);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, ref System.IntPtr arg5, System.IntPtr arg6, System.IntPtr arg7);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, System.IntPtr arg5, ref System.IntPtr arg6, System.IntPtr arg7, System.IntPtr arg8);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_ref_IntPtr_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4, System.IntPtr arg5, ref System.IntPtr arg6, System.IntPtr arg7, System.IntPtr arg8);
		/// <summary>
		/// A pointer, an NSInteger, then a ref slot, mixing both widths in one call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_IntPtr_nint_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, nint arg2, ref System.IntPtr arg3);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_IntPtr_nint_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, nint arg2, ref System.IntPtr arg3);
		/// <summary>
		/// The only argument is a ref slot, so the native side gets just the address of one
		/// pointer-sized variable to read or fill.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern System.IntPtr IntPtr_objc_msgSend_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, ref System.IntPtr arg1);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern System.IntPtr IntPtr_objc_msgSendSuper_ref_IntPtr (System.IntPtr receiver, System.IntPtr selector, ref System.IntPtr arg1);
		/// <summary>
		/// Two pointer arguments and no result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2);
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr_IntPtr (System.IntPtr receiver, System.IntPtr selector, System.IntPtr arg1, System.IntPtr arg2);
		/// <summary>
		/// Parameterless public constructor; instances carry no data, so everything useful here is
		/// reached through the static members.
		/// </summary>
		public Messaging() { }
		/// <summary>
		/// Captured once when the class is initialized. Bindings compare their runtime type's
		/// assembly with it, so a subclass defined in another assembly gets IsDirectBinding false
		/// and sends through objc_msgSendSuper. That way a call to the base implementation does not
		/// dispatch back into the subclass's own exported override.
		/// </summary>
		internal static System.Reflection.Assembly this_assembly = typeof(Messaging).Assembly;
	}
}

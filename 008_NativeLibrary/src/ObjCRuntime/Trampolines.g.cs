using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using Metal;
using ObjCRuntime;

#nullable enable

namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.Optimizable)]
	static internal class Trampolines {
		[DllImport ("/usr/lib/libobjc.dylib")]
		private extern static IntPtr _Block_copy (IntPtr ptr);

		static internal class SDAction {
			[MonoPInvokeCallback (typeof (Trampolines.DAction))]
			static unsafe void Invoke (IntPtr block) {
				var del = BlockLiteral.GetTarget<System.Action> (block);
				if (del is not null)
					del ();
			}

			internal readonly static DAction Handler = Invoke;
		}

		internal class NIDAction {
			IntPtr blockPtr;
			DAction invoker;

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public unsafe NIDAction (BlockLiteral *block)
			{
				blockPtr = _Block_copy (((IntPtr) block));
				invoker = block->GetDelegateForBlock<DAction> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			~NIDAction () {
				Runtime.ReleaseBlockOnMainThread (this.blockPtr);
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			void Invoke() {
				this.invoker(this.blockPtr);
			}
		}
		static internal class SDActionArity1V1 {
			[MonoPInvokeCallback (typeof (Trampolines.DActionArity1V1))]
			static unsafe void Invoke (IntPtr block, IntPtr obj) {
				var del = BlockLiteral.GetTarget<System.Action<global::Foundation.NSError?>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<global::Foundation.NSError> (obj));
			}

			internal readonly static DActionArity1V1 Handler = Invoke;
		}

		internal class NIDActionArity1V1 {
			IntPtr blockPtr;
			DActionArity1V1 invoker;

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V1 (BlockLiteral *block)
			{
				blockPtr = _Block_copy (((IntPtr) block));
				invoker = block->GetDelegateForBlock<DActionArity1V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			~NIDActionArity1V1 () {
				Runtime.ReleaseBlockOnMainThread (this.blockPtr);
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			void Invoke(global::Foundation.NSError? obj) {
				this.invoker(this.blockPtr, obj is null ? IntPtr.Zero : ((NSObject)obj).Handle);
			}
		}
		static internal class SDActionArity1V2 {
			[MonoPInvokeCallback (typeof (Trampolines.DActionArity1V2))]
			static unsafe void Invoke (IntPtr block, IntPtr obj) {
				var del = BlockLiteral.GetTarget<System.Action<global::Foundation.NSString?>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<global::Foundation.NSString> (obj));
			}

			internal readonly static DActionArity1V2 Handler = Invoke;
		}

		internal class NIDActionArity1V2 {
			IntPtr blockPtr;
			DActionArity1V2 invoker;

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V2 (BlockLiteral *block)
			{
				blockPtr = _Block_copy (((IntPtr) block));
				invoker = block->GetDelegateForBlock<DActionArity1V2> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			~NIDActionArity1V2 () {
				Runtime.ReleaseBlockOnMainThread (this.blockPtr);
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			void Invoke(global::Foundation.NSString? obj) {
				this.invoker(this.blockPtr, obj == null ? IntPtr.Zero : ((NSObject)obj).Handle);
			}
		}
		static internal class SDActionArity1V3 {
			[MonoPInvokeCallback (typeof (Trampolines.DActionArity1V3))]
			static unsafe void Invoke (IntPtr block, IntPtr obj) {
				var del = BlockLiteral.GetTarget<System.Action<global::NativeLibrary.GetAllAssignedTokensListResponse?>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<global::NativeLibrary.GetAllAssignedTokensListResponse> (obj));
			}

			internal readonly static DActionArity1V3 Handler = Invoke;
		}

		internal class NIDActionArity1V3 {
			IntPtr blockPtr;
			DActionArity1V3 invoker;

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V3 (BlockLiteral *block)
			{
				blockPtr = _Block_copy (((IntPtr) block));
				invoker = block->GetDelegateForBlock<DActionArity1V3> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			~NIDActionArity1V3 () {
				Runtime.ReleaseBlockOnMainThread (this.blockPtr);
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			void Invoke(global::NativeLibrary.GetAllAssignedTokensListResponse? obj) {
				this.invoker(this.blockPtr, obj is null ? IntPtr.Zero : obj.Handle);
			}
		}
		static internal class SDActionArity1V0 {
			[MonoPInvokeCallback (typeof (Trampolines.DActionArity1V0))]
			static unsafe void Invoke (IntPtr block, IntPtr obj) {
				var del = BlockLiteral.GetTarget<System.Action<global::NativeLibrary.TokenFacade?>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<global::NativeLibrary.TokenFacade> (obj));
			}

			internal readonly static DActionArity1V0 Handler = Invoke;
		}

		internal class NIDActionArity1V0 {
			IntPtr blockPtr;
			DActionArity1V0 invoker;

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V0 (BlockLiteral *block)
			{
				blockPtr = _Block_copy (((IntPtr) block));
				invoker = block->GetDelegateForBlock<DActionArity1V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			~NIDActionArity1V0 () {
				Runtime.ReleaseBlockOnMainThread (this.blockPtr);
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			void Invoke(global::NativeLibrary.TokenFacade? obj) {
				this.invoker(this.blockPtr, obj is null ? IntPtr.Zero : obj.Handle);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action))]
		internal delegate void DAction (IntPtr block);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<global::NativeLibrary.TokenFacade?>))]
		internal delegate void DActionArity1V0 (IntPtr block, IntPtr obj);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSError?>))]
		internal delegate void DActionArity1V1 (IntPtr block, IntPtr obj);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSString?>))]
		internal delegate void DActionArity1V2 (IntPtr block, IntPtr obj);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<global::NativeLibrary.GetAllAssignedTokensListResponse?>))]
		internal delegate void DActionArity1V3 (IntPtr block, IntPtr obj);
	}
}

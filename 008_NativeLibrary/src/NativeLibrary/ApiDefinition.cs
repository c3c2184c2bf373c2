using Foundation;
using ObjCRuntime;
namespace NativeLibrary {
	// @interface ObfuscatedCharArrayExt : NSObject
	[BaseType(typeof(NSObject), Name = "_TtC16LANVOTIXTokenLibObjC22ObfuscatedCharArrayExt")]
	interface ObfuscatedCharArrayExt
	{
		[Export ("a", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt a { get; }

		[Export ("b", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt b { get; }

		[Export ("c", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt c { get; }

		[Export ("d", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt d { get; }

		[Export ("e", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt e { get; }

		[Export ("f", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt f { get; }

		[Export ("g", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt g { get; }

		[Export ("h", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt h { get; }

		[Export ("i", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt i { get; }

		[Export ("j", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt j { get; }

		[Export ("k", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt k { get; }

		[Export ("l", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt l { get; }

		[Export ("m", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt m { get; }

		[Export ("n", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt n { get; }

		[Export ("o", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt o { get; }

		[Export ("p", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt p { get; }

		[Export ("q", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt q { get; }

		[Export ("r", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt r { get; }

		[Export ("s", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt s { get; }

		[Export ("t", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt t { get; }

		[Export ("u", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt u { get; }

		[Export ("v", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt v { get; }

		[Export ("w", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt w { get; }

		[Export ("x", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt x { get; }

		[Export ("y", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt y { get; }

		[Export ("z", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt z { get; }

		/// <summary>
		/// Objective-C selectors are case-sensitive, so these upper-case selectors are distinct
		/// from the lower-case ones above. A caller who writes A instead of a reaches a different
		/// native method, and nothing at compile time flags the mix-up.
		/// </summary>
		[Export ("A", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt A { get; }

		[Export ("B", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt B { get; }

		[Export ("C", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt C { get; }

		[Export ("D", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt D { get; }

		[Export ("E", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt E { get; }

		[Export ("F", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt F { get; }

		[Export ("G", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt G { get; }

		[Export ("H", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt H { get; }

		[Export ("I", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt I { get; }

		[Export ("J", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt J { get; }

		[Export ("K", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt K { get; }

		[Export ("L", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt L { get; }

		[Export ("M", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt M { get; }

		[Export ("N", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt N { get; }

		[Export ("O", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt O { get; }

		[Export ("P", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt P { get; }

		[Export ("Q", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Q { get; }

		[Export ("R", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt R { get; }

		[Export ("S", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt S { get; }

		[Export ("T", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt T { get; }

		[Export ("U", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt U { get; }

		[Export ("V", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt V { get; }

		[Export ("W", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt W { get; }

		[Export ("X", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt X { get; }

		[Export ("Y", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Y { get; }

		[Export ("Z", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Z { get; }

		/// <summary>
		/// C# identifiers cannot begin with a digit, so the digit members carry a leading
		/// underscore. Their Export strings, "_0" to "_9", carry the same underscore, which means
		/// the native selectors are named with it too and the C# and native names match exactly.
		/// </summary>
		[Export ("_0", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _0 { get; }

		[Export ("_1", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _1 { get; }

		[Export ("_2", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _2 { get; }

		[Export ("_3", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _3 { get; }

		[Export ("_4", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _4 { get; }

		[Export ("_5", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _5 { get; }

		[Export ("_6", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _6 { get; }

		[Export ("_7", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _7 { get; }

		[Export ("_8", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _8 { get; }

		[Export ("_9", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt _9 { get; }

		// +(ObfuscatedCharArrayExt * _Nonnull)__ __attribute__((warn_unused_result));
		[Static]
		[Export ("__", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt __ { get; }

		/// <summary>
		/// From here the selectors are spelled-out words for punctuation and symbol characters, and
		/// the C# names are PascalCase forms of them. The Export string, not the C# name, decides
		/// which native method is called: renaming a property leaves the native call unchanged, but
		/// editing the string points it at another selector.
		/// </summary>
		[Export ("exclamation", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Exclamation { get; }

		[Export ("quotesD", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt QuotesD { get; }

		[Export ("numberSign", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt NumberSign { get; }

		[Export ("percent", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Percent { get; }

		[Export ("quotesS", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt QuotesS { get; }

		[Export ("space", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Space { get; }

		[Export ("underscore", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Underscore { get; }

		[Export ("dot", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Dot { get; }

		[Export ("colon", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Colon { get; }

		[Export ("comma", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Comma { get; }

		[Export ("semicolon", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Semicolon { get; }

		[Export ("slash", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Slash { get; }

		[Export ("greaterThan", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt GreaterThan { get; }

		[Export ("lessThan", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt LessThan { get; }

		[Export ("bracketRC", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt BracketRC { get; }

		[Export ("bracketRO", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt BracketRO { get; }

		[Export ("equals", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Equals { get; }

		[Export ("plus", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Plus { get; }

		[Export ("minus", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Minus { get; }

		[Export ("questionMark", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt QuestionMark { get; }

		[Export ("at", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt At { get; }

		[Export ("asterisk", ArgumentSemantic.Weak)]
		ObfuscatedCharArrayExt Asterisk { get; }

		// -(CharArrayExt * _Nonnull)toCharArrayExt __attribute__((warn_unused_result));
		[Export ("toCharArrayExt")]
		CharArrayExt ToCharArrayExt {
			// ToCharArrayExt is a read-only property rather than a method, so each read sends
			// toCharArrayExt to the native object again. The native declaration marks the result
			// _Nonnull and warn_unused_result, so the value returned here is expected to be
			// non-null and to be kept by the caller.
			get;
		}
	}
}

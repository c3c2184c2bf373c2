/*
 * Describes a translation resource that belongs to a module type and derives a lowercase key
 * prefix from the module type's namespace. The generic form takes the module type from its type
 * argument and also sets the path and the default kind.
 */
using BelneTo.DEM.Core.Module;
using System;
using System.Linq;

namespace BelneTo.DEM.Core
{
    public class TranslationResourceInfo<T> : TranslationResourceInfo where T : IModule
	{
		public TranslationResourceInfo(string path) : base(typeof(T))
		{
			Path = path;
			Kind = ResourceTypeKind.Default;
		}
	}
	public class TranslationResourceInfo : ResourceTypeInfo
	{
		public TranslationResourceInfo(Type type)
		{
			// With a null type, Type, TypeName and KeyPrefix all stay null.
			if (type != null)
			{
				Type = type;
				TypeName = type.AssemblyQualifiedName;
				// For example, a type in namespace "Company.App.Orders" gets the prefix "orders".
				KeyPrefix = type.Namespace.Split(new char[] { '.' }).Last().ToLower();
			}
		}
		public string KeyPrefix { get; set; }
	}
}

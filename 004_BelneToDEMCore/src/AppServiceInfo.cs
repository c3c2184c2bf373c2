/*
 * Describes one service registration as data: the service type, its implementation, the
 * assembly-qualified names of both, an optional ready-made instance, single-instance and name
 * flags, and a priority. The generic subclass fills in both types and their names from its type
 * arguments, so callers only choose the flags.
 */
using System;

namespace BelneTo.DEM.Core
{
    public class AppServiceInfo<TType, TService> : AppServiceInfo where TType : class where TService : IApplicationService
	{
		public AppServiceInfo(TType instance) : this()
		{
			Instance = instance;
			// The typed Instance below hides the base property, so both are set; container code
			// that reads the base Instance through an AppServiceInfo reference sees the same
			// object.
			base.Instance = instance;
		}

		public AppServiceInfo()
		{
			Implementation = typeof(TType);
			ImplementationTypeName = Implementation.AssemblyQualifiedName;
			Type = typeof(TService);
			TypeName = Type.AssemblyQualifiedName;
		}

		public new TType Instance { get; protected set; }
	}

	public class AppServiceInfo : ITypeInfo
	{
		public Type Implementation { get; set; }
		public string ImplementationTypeName { get; set; }
		public Type Type { get; set; }
		public string TypeName { get; set; }
		public bool IsSingleInstance { get; set; }
		public object Instance { get; set; }
		public string RegistrationName { get; set; }
		public int Priority { get; set; }
	}
}

/*
 * Catalog entry for a resource, with its path and kind.
 */
using BelneTo.DEM.Core.ViewModels;

namespace BelneTo.DEM.Core
{
	public abstract class ResourceTypeInfo : AppTypeInfo
	{
		public string Path { get; set; }
		public ResourceTypeKind Kind { get; set; }
	}
}

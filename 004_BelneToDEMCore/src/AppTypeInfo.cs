/*
 * Abstract base for catalog entries that carries a type, its name string and a priority.
 */
using System;
using BelneTo.DEM.Core.Module;
using BelneTo.DEM.Core.ViewModels;

namespace BelneTo.DEM.Core
{
    public abstract class AppTypeInfo : ITypeInfo
    {
        public Type Type { get; set; }
        public string TypeName { get; set; }
        public int Priority { get; set; }
    }
}

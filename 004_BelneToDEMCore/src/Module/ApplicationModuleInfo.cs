using System;

namespace BelneTo.DEM.Core.Module
{
    /// <summary>
    /// Information about application module and it's priority
    /// </summary>
    public class ApplicationModuleInfo : ITypeInfo
    {
        /// <summary>
        /// Modules priority
        /// </summary>
        /// <value>The priority.</value>
        public int Priority { get; set; }

        /// <summary>
        /// Module's name
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Module's type 
        /// </summary>
        /// <value>The type.</value>
        public Type Type { get; set; }

        public string TypeName { get; set; }

        public ApplicationModuleInfo()
        {
             
        }

        /// <summary>
        /// Name defaults to the type's short name.
        /// </summary>
        public ApplicationModuleInfo(int priority, Type moduleType) : this(priority, moduleType, moduleType.Name)
        {

        }

        public ApplicationModuleInfo(int priority, Type moduleType, string moduleName)
        {
            Priority = priority;
            Type = moduleType;
            // Set from the type, so a null moduleType throws here.
            TypeName = Type.AssemblyQualifiedName;
            Name = moduleName;
        }

    }
}

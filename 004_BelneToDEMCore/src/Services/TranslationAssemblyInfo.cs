namespace BelneTo.DEM.Core.Services
{
    public class TranslationAssemblyInfo
    {
        /// <summary>
        /// Assembly namespace.
        /// </summary>
        public string AssemblyNamespace { get; set; }

        /// <summary>
        /// Full path to a file in assembly.
        /// </summary>
        public string FullFileName { get; set; }

        public TranslationAssemblyInfo(string assemblyNamespace, string fullFileName)
        {
            AssemblyNamespace = assemblyNamespace;
            FullFileName= fullFileName;
        }

    }
}

// Stand-in for the Xamarin.Essentials package (device APIs not implemented on net10.0): the app's folders on this machine.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>
        /// $BELNETO_DATA_DIR when set, else "BelneTo.DEM" under the user's local data folder
        /// ($XDG_DATA_HOME or ~/.local/share on Linux). Created on demand.
        /// </summary>
        public static string AppDataDirectory
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("BELNETO_DATA_DIR");
                if (string.IsNullOrWhiteSpace(dir))
                {
                    var root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
                    dir = Path.Combine(string.IsNullOrEmpty(root) ? Path.GetTempPath() : root, "BelneTo.DEM");
                }
                return Directory.CreateDirectory(Path.GetFullPath(dir)).FullName;
            }
        }

        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(AppDataDirectory, "cache")).FullName;
    }
}

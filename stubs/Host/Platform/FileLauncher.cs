// Stands in for the iOS/Android platform head, which can't run here: the phone's file viewer and save-to-folder picker. Files are saved under Downloads in the app's data folder; the path of a saved or opened file is printed, as there is no viewer to show it in.
using System.IO;
using BelneTo.DEM.Core;
using Xamarin.Essentials;

namespace BelneTo.DEM.Host.Platform
{
    public class FileLauncher : IFileLauncher
    {
        public void Open(string filePath)
        {
            HeadlessHost.Current?.Note("opened file " + Path.GetFullPath(filePath));
        }

        public void Open(byte[] byteArray, string name)
        {
            this.Open(this.SaveFile(byteArray, name));
        }

        public string SaveFile(byte[] byteArray, string name)
        {
            string folder = Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "Downloads")).FullName;
            string path = Path.Combine(folder, Path.GetFileName(name));
            File.WriteAllBytes(path, byteArray);
            HeadlessHost.Current?.Note("saved file " + path);
            return path;
        }
    }
}

// Stands in for the iOS/Android platform head, which can't run here: the phone's install id, made on first use and kept in the app's data folder.
using System;
using System.IO;
using BelneTo.DEM.Core;
using Xamarin.Essentials;

namespace BelneTo.DEM.Host.Platform
{
    public class UniqueDeviceIdentifierFactory : IUniqueDeviceIdentifierFactory
    {
        public string GetId()
        {
            string path = Path.Combine(FileSystem.AppDataDirectory, "device-id");
            if (!File.Exists(path))
                File.WriteAllText(path, Guid.NewGuid().ToString("N"));
            return File.ReadAllText(path).Trim();
        }
    }
}

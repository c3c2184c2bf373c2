/*
 * Builds cache folder paths per name and GUID, and stores a string dictionary in a
 * deflate-compressed binary file. SerializeAndSave and LoadAndDeserialize share one layout, so any
 * change must be made to both.
 */
namespace BelneTo.DEM.Core
{
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using Plugin.Media.Abstractions;
    using Xamarin.Essentials;

    public static class FileExtensions
    {
        /// <summary>
        /// For name "img" the path is CacheDirectory/caches/cache_img/&lt;guid&gt;. The directory
        /// is not created here.
        /// </summary>
        public static string GetCacheFolder(string name, System.Guid guid) => Path.Combine(Path.Combine(Path.Combine(FileSystem.CacheDirectory, "caches"), $"cache_{name}"), guid.ToString());

        public static string GetCacheInAppDataFolder(this string name, System.Guid guid) => Path.Combine(Path.Combine(Path.Combine(FileSystem.AppDataDirectory, "caches"), $"cache_{name}"), guid.ToString());

        public static  void SerializeAndSave(this IDictionary<string, string> data, string path)
        {
            using (var file = File.Create(path))
            using (var compress = new DeflateStream(file, CompressionMode.Compress))
            using (var writter = new BinaryWriter(compress))
            {
                // The layout is an Int32 count, then each key and value as a length-prefixed
                // string. BinaryWriter throws on a null key or value.
                writter.Write(data.Count);
                foreach (var item in data)
                {
                    writter.Write(item.Key);
                    writter.Write(item.Value);
                }
            }
        }

        public static IDictionary<string, string> LoadAndDeserialize(this string path)
        {
            using (var file = File.OpenRead(path))
            using (var decompress = new DeflateStream(file, CompressionMode.Decompress))
            using (var reader = new BinaryReader(decompress))
            {
                var count = reader.ReadInt32();
                // A negative count read from a damaged file makes this constructor throw, and a
                // repeated key makes Add below throw.
                var dictionary = new Dictionary<string, string>(count);
                while (count-- > 0)
                {
                    dictionary.Add(reader.ReadString(), reader.ReadString());
                }

                return dictionary;
            }
        }

        public static byte[] ReadImageFile(MediaFile file)
        {
            var stream = file.GetStream();
            var binaryReader = new BinaryReader(stream);
            // Reading by Length needs a stream that can report its length.
            return binaryReader.ReadBytes((int)stream.Length);
        }
    }
}

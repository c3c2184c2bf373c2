// Stand-in for the Xam.Plugin.Media package (not served here): "picking" a photo returns the file the host named in CrossMedia.NextPhotoPath, as a user would choose it in the gallery.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public class PickMediaOptions
    {
    }

    public class MediaFile : IDisposable
    {
        private readonly Func<Stream> open;

        public MediaFile(string path, Func<Stream> open)
        {
            this.Path = path;
            this.AlbumPath = path;
            this.open = open;
        }

        public string Path { get; }
        public string AlbumPath { get; }

        public Stream GetStream()
        {
            return this.open();
        }

        /// <summary>
        /// Each stream is the caller's to close; the file itself holds nothing open.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace Plugin.Media
{
    public class CrossMedia
    {
        public static CrossMedia Current { get; } = new CrossMedia();

        /// <summary>
        /// The photo the next pick returns; the pick clears it. Null means the user cancels.
        /// </summary>
        public static string NextPhotoPath { get; set; }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            string path = NextPhotoPath;
            NextPhotoPath = null;
            if (path == null)
                return Task.FromResult<MediaFile>(null);
            path = Path.GetFullPath(path);
            if (!File.Exists(path))
                return Task.FromException<MediaFile>(new FileNotFoundException("No photo at " + path, path));
            return Task.FromResult(new MediaFile(path, () => File.OpenRead(path)));
        }
    }
}

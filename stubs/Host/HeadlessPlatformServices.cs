// Stands in for the iOS/Android platform head, which can't run here: Xamarin.Forms' platform services for a phone with no screen, on the host's main loop.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BelneTo.DEM.Host
{
    public class HeadlessPlatformServices : IPlatformServices
    {
        private static readonly HttpClient http = new HttpClient();
        private readonly MainLoop loop;
        private readonly Action<Uri> openUri;
        private readonly Action quit;

        public HeadlessPlatformServices(MainLoop loop, Action<Uri> openUri, Action quit)
        {
            this.loop = loop;
            this.openUri = openUri;
            this.quit = quit;
        }

        public bool IsInvokeRequired => !this.loop.IsOnLoop;

        /// <summary>
        /// The theme is fixed at Light, where a real Android head reports the phone's light or dark
        /// system setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>
        /// The platform always reads as Android, so any page code that branches on
        /// Device.RuntimePlatform takes its Android path here.
        /// </summary>
        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => this.loop.Enqueue(action);

        public Ticker CreateTicker() => new LoopTicker(this.loop);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input)
        {
            using (var md5 = MD5.Create())
                return Convert.ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        }

        public string GetMD5Hash(string input) => this.GetHash(input);

        /// <summary>
        /// Android's sizes in device-independent units.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Caption: return 12;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                case NamedSize.Header: return 96;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await http.GetAsync(uri, cancellationToken);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync() : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStorage();

        public void OpenUriAction(Uri uri) => this.openUri(uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => this.loop.StartTimer(interval, callback);

        public void QuitApplication() => this.quit();

        /// <summary>
        /// No native control measures itself here: a view asks for at most a phone row's size.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(Math.Min(widthConstraint, PhoneInfo.Width), Math.Min(heightConstraint, 40)));
        }

        /// <summary>
        /// Animation frames every 16 ms on the main loop while an animation runs.
        /// </summary>
        private class LoopTicker : Ticker
        {
            private readonly MainLoop loop;
            private bool enabled;

            public LoopTicker(MainLoop loop)
            {
                this.loop = loop;
            }

            /// <summary>
            /// Frames come from a fixed 16 ms loop timer instead of the display's frame callbacks,
            /// so animation timing follows the host's loop.
            /// </summary>
            protected override void EnableTimer()
            {
                this.enabled = true;
                this.loop.StartTimer(TimeSpan.FromMilliseconds(16), () =>
                {
                    if (this.enabled)
                        this.SendSignals();
                    return this.enabled;
                });
            }

            protected override void DisableTimer()
            {
                this.enabled = false;
            }
        }

        /// <summary>
        /// Xamarin.Forms' image cache, in a folder of the app's data folder.
        /// </summary>
        private class FolderStorage : IIsolatedStorageFile
        {
            private static string Full(string path)
            {
                return Path.Combine(Path.GetFullPath(Environment.GetEnvironmentVariable("BELNETO_DATA_DIR") ?? ".hostdata"), "isolated", path);
            }

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => this.OpenFileAsync(path, mode, access, FileShare.Read);

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }

    /// <summary>
    /// A 1080 x 1920 phone at 3 pixels per unit, like the Essentials stand-in's display.
    /// </summary>
    public class PhoneInfo : DeviceInfo
    {
        public const double Width = 360;
        public const double Height = 640;

        public override Size PixelScreenSize => new Size(Width * 3, Height * 3);

        public override Size ScaledScreenSize => new Size(Width, Height);

        public override double ScalingFactor => 3;
    }

    /// <summary>
    /// The platform's styles that pages name by key (Device.Styles).
    /// </summary>
    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.TitleStyleKey] = LabelStyle(24);
            resources[Device.Styles.SubtitleStyleKey] = LabelStyle(16);
            resources[Device.Styles.BodyStyleKey] = LabelStyle(14);
            resources[Device.Styles.CaptionStyleKey] = LabelStyle(12);
            resources[Device.Styles.ListItemTextStyleKey] = LabelStyle(16);
            resources[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14);
            return resources;
        }

        private static Style LabelStyle(double fontSize)
        {
            var style = new Style(typeof(Label));
            style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = fontSize });
            return style;
        }
    }
}

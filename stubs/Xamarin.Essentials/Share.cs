// Stand-in for the Xamarin.Essentials package (device APIs not implemented on net10.0): share sheet and browser keep the last request for the host.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class ExperimentalFeatures
    {
        private static readonly HashSet<string> enabled = new HashSet<string>();

        public static void Enable(params string[] featureNames)
        {
            lock (enabled)
            {
                enabled.UnionWith(featureNames);
            }
        }

        internal static bool IsEnabled(string featureName)
        {
            lock (enabled)
            {
                return enabled.Contains(featureName);
            }
        }
    }

    public class ShareFile
    {
        public ShareFile(string fullPath)
        {
            this.FullPath = fullPath ?? throw new ArgumentNullException(nameof(fullPath));
        }

        public string FullPath { get; }
    }

    public class ShareFileRequest
    {
        public string Title { get; set; }

        public ShareFile File { get; set; }
    }

    public static class Share
    {
        /// <summary>The last file shared, for the host to show.</summary>
        public static ShareFileRequest LastRequest { get; private set; }

        public static Task RequestAsync(ShareFileRequest request)
        {
            if (request?.File == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            if (!ExperimentalFeatures.IsEnabled("ShareFileRequest_Experimental"))
            {
                throw new InvalidOperationException("ShareFileRequest_Experimental is not enabled.");
            }
            // Unlike Xamarin.Essentials, which opens the platform's share sheet, the request is
            // only kept in LastRequest and the task completes at once.
            LastRequest = request;
            return Task.CompletedTask;
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred
    }

    public enum BrowserTitleMode
    {
        Show
    }

    public class BrowserLaunchOptions
    {
        public BrowserLaunchMode LaunchMode { get; set; }

        public BrowserTitleMode TitleMode { get; set; }

        public System.Drawing.Color PreferredToolbarColor { get; set; }

        public System.Drawing.Color PreferredControlColor { get; set; }
    }

    public static class Browser
    {
        /// <summary>The last address opened, for the host to show.</summary>
        public static Uri LastUri { get; private set; }

        public static Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            // No browser opens, unlike Xamarin.Essentials: the options are ignored, the address is
            // kept in LastUri and the result is always true.
            LastUri = uri ?? throw new ArgumentNullException(nameof(uri));
            return Task.FromResult(true);
        }
    }
}

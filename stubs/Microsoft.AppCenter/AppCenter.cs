// Stand-in for the Microsoft.AppCenter package (not served here): nothing leaves this machine; Start records the app secret and the services started.
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public enum LogLevel { Verbose = 2, Debug = 3, Info = 4 }

    public static class AppCenter
    {
        private static readonly Guid installId = Guid.NewGuid();

        public static bool Configured { get; private set; }
        public static string AppSecret { get; private set; }
        public static Type[] StartedServices { get; private set; } = new Type[0];
        public static LogLevel LogLevel { get; set; } = LogLevel.Info;

        public static void Start(string appSecret, params Type[] services)
        {
            AppSecret = appSecret;
            StartedServices = services;
            Configured = true;
        }

        public static Task<Guid?> GetInstallIdAsync()
        {
            return Task.FromResult<Guid?>(installId);
        }
    }

    /// <summary>
    /// Writes to the trace listeners the messages at or above AppCenter.LogLevel.
    /// </summary>
    public static class AppCenterLog
    {
        public static void Debug(string tag, string message)
        {
            Write(LogLevel.Debug, tag, message);
        }

        public static void Info(string tag, string message)
        {
            Write(LogLevel.Info, tag, message);
        }

        private static void Write(LogLevel level, string tag, string message)
        {
            if (level >= AppCenter.LogLevel)
                Trace.WriteLine(level + " " + tag + ": " + message);
        }
    }
}

// Stands in for the iOS/Android platform head, which can't run here: the phone's app launcher and screen, as a console program that reads typed commands, one a line.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Xamarin.Forms;

namespace BelneTo.DEM.Host
{
    public static class Program
    {
        /// <summary>
        /// Host [--data DIR]: the app's data folder is DIR, else $BELNETO_DATA_DIR, else ./.hostdata.
        /// Commands come from standard input (a terminal or a piped script); see HeadlessHost.Execute.
        /// </summary>
        public static int Main(string[] args)
        {
            string data = Environment.GetEnvironmentVariable("BELNETO_DATA_DIR");
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--data")
                    data = args[i + 1];
            UseDataFolder(string.IsNullOrWhiteSpace(data) ? ".hostdata" : data);

            using (var host = new HeadlessHost())
            {
                host.Noted += note => Console.WriteLine("* " + note);
                host.Failed += ex => Console.Error.WriteLine(ex);
                host.Start(CreateApp);

                var lines = new BlockingCollection<string>();
                var reader = new Thread(() =>
                {
                    string read;
                    while ((read = Console.ReadLine()) != null)
                        lines.Add(read);
                    lines.CompleteAdding();
                });
                reader.IsBackground = true;
                reader.Start();

                // The phone's loop keeps running (timers, replies) while the user reads the screen.
                while (!host.QuitRequested)
                {
                    host.Loop.RunUntil(() => lines.Count > 0 || lines.IsAddingCompleted || host.QuitRequested, TimeSpan.FromHours(1));
                    if (!lines.TryTake(out string line))
                    {
                        if (lines.IsAddingCompleted)
                            break;
                        continue;
                    }
                    if (Console.IsInputRedirected)
                        Console.WriteLine("> " + line);
                    string output = host.Execute(line);
                    if (output.Length > 0)
                        Console.WriteLine(output);
                }
            }
            return 0;
        }

        /// <summary>
        /// Makes the folder (created if need be) the app's data folder, where the Essentials
        /// stand-in keeps preferences and secure storage; call before the app is created.
        /// </summary>
        public static string UseDataFolder(string folder)
        {
            string full = Directory.CreateDirectory(folder).FullName;
            Environment.SetEnvironmentVariable("BELNETO_DATA_DIR", full);
            // The phone's private storage: the file cache's folder lies below it too.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", full);
            return full;
        }

        /// <summary>
        /// The app that this head starts.
        /// </summary>
        public static Application CreateApp()
        {
#if WITH_APP
            return new BelneTo.DEM.App.App(new Platform.PlatformInitializer());
#else
            throw new InvalidOperationException("Host was built without the App: set WithApp to true in Host.csproj.");
#endif
        }
    }
}

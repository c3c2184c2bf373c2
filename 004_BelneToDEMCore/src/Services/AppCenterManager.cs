/*
 * Wraps the App Center SDK for crash reporting and analytics. The static Intialize starts
 * Analytics and Crashes on a background task and sets Intialized only once that start returns. An
 * instance's Configure then raises the SDK log level, hooks the crash events and callbacks, logs
 * install and last-session details and enables analytics; it does nothing until Intialized is
 * true. Both steps are skipped while a debugger is attached. The callbacks and the static
 * LogToCrashes and TrackEventAsync helpers check Intialized and the SDK's AppCenter.Configured
 * first, and return nothing, an empty result or false when either is unset.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Distribute;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Services
{
    public class AppCenterManager
    {
        /// <summary>
        /// initialize app center configuration
        /// </summary>
        /// <param name="key">app center token</param>
        public static void Intialize (string key)
        {
            //ignore debug
            if (Debugger.IsAttached) {
                // With a debugger attached nothing is started, so Intialized stays false and the
                // guarded members of this class do nothing.
                return;
            }
            //configure once
            if (!Intialized)
            {
                //configure
                Task.Run(()=> {
                                // Start runs off the calling thread and Intialize returns before
                                // it ends, so a Configure call made right after Intialize may
                                // still see Intialized as false and return early.
                                AppCenter.Start(key, typeof(Analytics), typeof(Crashes));
                                // Set only after Start returns; if Start throws, the flag stays
                                // false and a later Intialize call tries again.
                                Intialized = true;
                            });
            }
        }

        /// <summary>
        /// Tag passed to AppCenterLog by the handlers; the parameterless constructor keeps this
        /// default and the other constructor replaces it.
        /// </summary>
        private readonly string LogTag = "DigitalEdgeMobileApplication";

        public AppCenterManager()
        {
        }

        public AppCenterManager(string logTag)
        {
            LogTag = logTag;
        }

        /// <summary>
        /// Configured is static, so once any instance has configured, later calls on every instance
        /// return at once and the Crashes events get handlers from here only once.
        /// </summary>
        public void Configure()
        {
            //ignore debug
            if (Debugger.IsAttached) {
                return;
            }
            //ignore if not intialized or configured
            if (!Intialized || Configured) {
                return;
            }

            AppCenter.LogLevel = LogLevel.Verbose;

            //attach to crashes
            Crashes.SendingErrorReport += SendingErrorReportHandler;
            Crashes.SentErrorReport += SentErrorReportHandler;
            Crashes.FailedToSendErrorReport += FailedToSendErrorReportHandler;

            //attach to report handlers
            Crashes.ShouldProcessErrorReport = ShouldProcess;
            // Returning true from this callback makes Crashes hold reports until
            // NotifyUserConfirmation is called from the action sheet in ConfirmationHandler.
            Crashes.ShouldAwaitUserConfirmation = ConfirmationHandler;
            Crashes.GetErrorAttachments = GetErrorAttachments;

            //get install
            AppCenter.GetInstallIdAsync().ContinueWith(installId => {
                // None of these three continuations is awaited; each logs on a pool thread when
                // its SDK query completes, while Configure carries on.
                AppCenterLog.Info(LogTag, "AppCenter.InstallId=" + installId.Result);
            });

            //check if last session
            Crashes.HasCrashedInLastSessionAsync().ContinueWith(hasCrashed =>
            {
                AppCenterLog.Info(LogTag, "Crashes.HasCrashedInLastSession=" + hasCrashed.Result);
            });

            //get reports from last session
            Crashes.GetLastSessionCrashReportAsync().ContinueWith(report =>
            {
                // Result is null when there was no crash last session, and the null-conditional
                // then adds an empty value to the message.
                AppCenterLog.Info(LogTag, "Crashes.LastSessionCrashReport.Exception=" + report.Result?.Exception);
            });

            //enable analytics
            Analytics.SetEnabledAsync(true);

            //done
            Configured = true;
        }

        /// <summary>
        /// Checks the SDK's AppCenter.Configured, not this class's Configured flag; true lets
        /// Crashes go on with the report.
        /// </summary>
        private bool ShouldProcess(ErrorReport report)
        {
            //ignore if not intialized or configured
            if (!Intialized || !AppCenter.Configured) {
                return false;
            }
            
            AppCenterLog.Info(LogTag, "Determining whether to process error report");
            return true;
        }

        /// <summary>
        /// Returns true at once so Crashes waits, then asks the user on the main thread; the answer
        /// reaches Crashes later through NotifyUserConfirmation.
        /// </summary>
        private bool ConfirmationHandler()
        {
            //ignore if not intialized or configured
            if (!Intialized || !AppCenter.Configured) {
                return false;
            }
            Device.BeginInvokeOnMainThread(() => {
                DEMApplication.Current.MainPage.DisplayActionSheet("Crash detected. Send anonymous crash report?", null, null, "Send", "Always Send", "Don't Send").ContinueWith((arg) => {
                    var answer = arg.Result;
                    UserConfirmation userConfirmation;
                    if (answer == "Send") {
                        userConfirmation = UserConfirmation.Send;
                    } else if (answer == "Always Send") {
                        userConfirmation = UserConfirmation.AlwaysSend;
                    } else {
                        // Any answer other than the two send options, "Don't Send" included, maps
                        // to DontSend.
                        userConfirmation = UserConfirmation.DontSend;
                    }
                    AppCenterLog.Debug(LogTag, "User selected confirmation option: \"" + answer + "\"");
                    Crashes.NotifyUserConfirmation(userConfirmation);
                });
            });
            return true;
        }

        private IEnumerable<ErrorAttachmentLog> GetErrorAttachments(ErrorReport report) {
            //ignore if not intialized or configured
            if (!Intialized || !AppCenter.Configured) {
                return Enumerable.Empty<ErrorAttachmentLog>();
            }
            return new[] { ErrorAttachmentLog.AttachmentWithText("Hello world!", "hello.txt"),
                           ErrorAttachmentLog.AttachmentWithBinary(Encoding.UTF8.GetBytes("Fake image"), "fake_image.jpeg", "image/jpeg") };
        }

        /// <summary>
        /// Returns true only when the release notes contain "custom" in any letter case (null notes
        /// count as false); only then does it show its own alert and report the choice to
        /// Distribute.
        /// </summary>
        private bool OnReleaseAvailable(ReleaseDetails releaseDetails)
        {
            //ignore if not intialized or configured
            if (!Intialized || !AppCenter.Configured) {
                return false;
            }

            AppCenterLog.Info("AppCenterDemo", "OnReleaseAvailable id=" + releaseDetails.Id + " version=" + releaseDetails.Version + " releaseNotesUrl=" + releaseDetails.ReleaseNotesUrl);

            //look for a hint in the release notes that this is a custom release notes
            var customReleaseNotes = releaseDetails.ReleaseNotes?.ToLowerInvariant().Contains("custom") ?? false;
            if (customReleaseNotes)
            {
                var title = "Version " + releaseDetails.ShortVersion + " available!";
                // A mandatory update gets a single-button alert, which returns a plain Task; an
                // optional one gets two buttons and a Task<bool> that is true for "Update now!".
                var asyncTask = releaseDetails.MandatoryUpdate
                    ? DEMApplication.Current.MainPage.DisplayAlert(title, releaseDetails.ReleaseNotes, "Update now!")
                    : DEMApplication.Current.MainPage.DisplayAlert(title, releaseDetails.ReleaseNotes, "Update now!", "Maybe tomorrow...");

                asyncTask.ContinueWith(task => {
                    // The short-circuit keeps the Task<bool> cast away from the single-button
                    // case: a mandatory release goes straight to Update, an optional one to Update
                    // or Postpone by the button pressed.
                    if (releaseDetails.MandatoryUpdate || ((Task<bool>)task).Result)
                    {
                        Distribute.NotifyUpdateAction(UpdateAction.Update);
                    }
                    else
                    {
                        Distribute.NotifyUpdateAction(UpdateAction.Postpone);
                    }
                });
            }
            return customReleaseNotes;
        }

        /// <summary>
        /// Logs the report's exception, or its Android thread name when there is no exception, then
        /// notes whether the failure carried its own exception.
        /// </summary>
        private void FailedToSendErrorReportHandler(object sender, FailedToSendErrorReportEventArgs e)
        {
            //ignore if not intialized or configured
            if (!Intialized || !AppCenter.Configured) {
                return;
            }

            AppCenterLog.Info(LogTag, "Failed to send error report");
            ErrorReport report = e.Report;

            if (report.Exception != null) {
                AppCenterLog.Info(LogTag, report.Exception.ToString());
            }
            else if (report.AndroidDetails != null) {
                AppCenterLog.Info(LogTag, report.AndroidDetails.ThreadName);
            }
            if (e.Exception != null) {
                AppCenterLog.Info(LogTag, "There is an exception associated with the failure");
            }
        }

        /// <summary>
        /// Unlike the other two handlers, this logs the Android thread name even after an
        /// exception, and logs a missing exception explicitly.
        /// </summary>
        private void SentErrorReportHandler(object sender, SentErrorReportEventArgs e)
        {
            //ignore if not intialized or configured
            if (!Intialized || !AppCenter.Configured) {
                return;
            }

            AppCenterLog.Info(LogTag, "Sent error report");
            ErrorReport report = e.Report;

            if (report.Exception != null) {
                AppCenterLog.Info(LogTag, report.Exception.ToString());
            }
            else {
                AppCenterLog.Info(LogTag, "No system exception was found");
            }
            if (report.AndroidDetails != null) {
                AppCenterLog.Info(LogTag, report.AndroidDetails.ThreadName);
            }
        }

        private void SendingErrorReportHandler(object sender, SendingErrorReportEventArgs e)
        {
            //ignore if not intialized or configured
            if (!Intialized || !AppCenter.Configured) {
                return;
            }

            AppCenterLog.Info(LogTag, "Sending error report");
            ErrorReport report = e.Report;

            if (report.Exception != null) {
                AppCenterLog.Info(LogTag, report.Exception.ToString());
            }
            else if (report.AndroidDetails != null) {
                AppCenterLog.Info(LogTag, report.AndroidDetails.ThreadName);
            }
        }

        /// <summary>
        /// Returns silently before Intialize has completed or for a null exception; the properties
        /// overload is used only when a dictionary is given.
        /// </summary>
        public static void LogToCrashes(Exception ex, Dictionary<string, string> properties = null)
        {
            //ignore if not intialized or configured
            if (!Intialized || !AppCenter.Configured) {
                return;
            }

            //ignore null exceptions
            if (ex == null) {
                return;
            }

            if (properties == null)
            {
                Crashes.TrackError(ex);
            }
            else
            {
                Crashes.TrackError(ex, properties);
            }
        }

        /// <summary>
        /// False means not initialized, a null or whitespace name, disabled analytics or a throwing
        /// TrackEvent; true only means the event was handed to the SDK.
        /// </summary>
        public static async Task<bool> TrackEventAsync(string eventName, Dictionary<string, string> properties = null)
        {
            //ignore if not intialized or configured
            if (!(Intialized && AppCenter.Configured) || string.IsNullOrWhiteSpace(eventName)) {
                return false; 
            }

            //if its disabled dont even try
            var isEnabled = await Analytics.IsEnabledAsync();
            if (!isEnabled) {
                return false;
            }

            try
            {
                if (properties == null)
                {
                    Analytics.TrackEvent(eventName);
                }
                else
                {
                    Analytics.TrackEvent(eventName, properties);
                }
                return true;
            }
            catch
            {
                // ignore exceptions in metrics but don't lose whole metric data
                return false;
            }
        }

        /// <summary>
        /// flag to indicate app center was initialized
        /// </summary>
        public static bool Intialized { get; protected set;} = false;

        /// <summary>
        /// flag to indicate app center was configured
        /// </summary>
        public static bool Configured { get; protected set;} = false;
    }
}

// Stand-in for the Microsoft.AppCenter.Crashes package (not served here): tracked errors and their attachments are kept in memory; there was never a crash to report, so no report event is raised.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    public enum UserConfirmation { DontSend, Send, AlwaysSend }

    public class AndroidErrorDetails
    {
        public string ThreadName { get; set; }
    }

    public class ErrorReport
    {
        public Exception Exception { get; set; }
        public AndroidErrorDetails AndroidDetails { get; set; }
    }

    public class SendingErrorReportEventArgs : EventArgs
    {
        public ErrorReport Report { get; set; }
    }

    public class SentErrorReportEventArgs : EventArgs
    {
        public ErrorReport Report { get; set; }
    }

    public class FailedToSendErrorReportEventArgs : EventArgs
    {
        public ErrorReport Report { get; set; }
        public object Exception { get; set; }
    }

    public class ErrorAttachmentLog
    {
        public string FileName { get; private set; }
        public string ContentType { get; private set; }
        public byte[] Data { get; private set; }

        public static ErrorAttachmentLog AttachmentWithText(string text, string fileName)
        {
            return AttachmentWithBinary(Encoding.UTF8.GetBytes(text ?? string.Empty), fileName, "text/plain");
        }

        public static ErrorAttachmentLog AttachmentWithBinary(byte[] data, string fileName, string contentType)
        {
            return new ErrorAttachmentLog { Data = data, FileName = fileName, ContentType = contentType };
        }
    }

    public static class Crashes
    {
        private static readonly List<(Exception Exception, IDictionary<string, string> Properties, ErrorAttachmentLog[] Attachments)> errors =
            new List<(Exception, IDictionary<string, string>, ErrorAttachmentLog[])>();

#pragma warning disable CS0067
        public static event EventHandler<SendingErrorReportEventArgs> SendingErrorReport;
        public static event EventHandler<SentErrorReportEventArgs> SentErrorReport;
        public static event EventHandler<FailedToSendErrorReportEventArgs> FailedToSendErrorReport;
#pragma warning restore CS0067

        /// <summary>
        /// These callbacks are only stored, and with no crash report they are never called. App
        /// Center calls them for each crash report it is about to process or send.
        /// </summary>
        public static Func<ErrorReport, bool> ShouldProcessErrorReport { get; set; }
        public static Func<bool> ShouldAwaitUserConfirmation { get; set; }
        public static Func<ErrorReport, IEnumerable<ErrorAttachmentLog>> GetErrorAttachments { get; set; }

        public static UserConfirmation? LastUserConfirmation { get; private set; }

        public static IReadOnlyList<(Exception Exception, IDictionary<string, string> Properties, ErrorAttachmentLog[] Attachments)> TrackedErrors
        {
            get { lock (errors) return errors.ToArray(); }
        }

        public static Task<bool> HasCrashedInLastSessionAsync()
        {
            return Task.FromResult(false);
        }

        public static Task<ErrorReport> GetLastSessionCrashReportAsync()
        {
            return Task.FromResult<ErrorReport>(null);
        }

        /// <summary>
        /// Only records the answer. In App Center, this answer decides whether pending crash
        /// reports are sent or dropped, and AlwaysSend also keeps later reports from asking again.
        /// </summary>
        public static void NotifyUserConfirmation(UserConfirmation confirmation)
        {
            LastUserConfirmation = confirmation;
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            lock (errors) errors.Add((exception, properties, attachments));
        }
    }
}

/*
 * Formats log text into a starred banner and writes it to the debug output, keeping messages below
 * MinimalReportingLevel out unless they are sent through LogAlways. The exception overloads also
 * report the exception to AppCenter crashes and can throw a CoreException.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BelneTo.DEM.Core.Services
{
    public class DebugService : IDebugService
    {
        /// <summary>
        /// Levels are compared with &gt;=, so the default Min level lets every message through.
        /// </summary>
        public ADebugLevel MinimalReportingLevel { get; set; } = ADebugLevel.Min;
        public DebugService() { }

        /// <summary>
        /// Ignores the level filter; the action defaults to the caller's name and is shown in the
        /// banner header.
        /// </summary>
        public void LogAlways(string text, [System.Runtime.CompilerServices.CallerMemberName] string action = null, string type = "Info")
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("\r\n");
            if (action != null)
                sb.Append("**************************** " + action + " *********************************");
            else
                sb.Append("*************************************************************************");
            sb.AppendLine();
            sb.Append(type + " : " + text);
            sb.AppendLine();
            sb.Append("*************************************************************************");
            sb.AppendLine();

            System.Diagnostics.Debug.WriteLine(sb.ToString());
        }

        /// <summary>
        /// Writes the banner and reports to crashes regardless of MinimalReportingLevel.
        /// </summary>
        public void LogAlways(Exception ex, [System.Runtime.CompilerServices.CallerMemberName] string action = null)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("\r\n");
            if (action != null)
                sb.Append("**************************** " + action + " *********************************");
            else
                sb.Append("*************************************************************************");

            var exInfo = GetFullMessage(ex);
            sb.AppendLine();
            sb.Append("Error: " + exInfo);
            sb.AppendLine();
            sb.Append("*************************************************************************");
            sb.AppendLine();

            System.Diagnostics.Debug.WriteLine(sb.ToString());

            AppCenterManager.LogToCrashes(ex, new Dictionary<string, string>() { { "text", exInfo }, { "action", action } });
        }

        public void Log(ADebugLevel level, string text, [System.Runtime.CompilerServices.CallerMemberName] string action = null)
        {
            if (level >= MinimalReportingLevel)
            {
                LogAlways(text, action);
            }
        }

        /// <summary>
        /// Throws when asked to, even when the level filter suppressed the log line.
        /// </summary>
        public void LogAndThrow(ADebugLevel level, string text, bool throwException, [System.Runtime.CompilerServices.CallerMemberName] string action = null)
        {
            this.Log(level, text, action);
            if (throwException)
            {
                throw new CoreException(text);
            }
        }


        /// <summary>
        /// The crash report is sent before the level check, so an exception is reported even below
        /// the threshold; the banner type is "Error" only when an exception is present.
        /// </summary>
        public void Log(ADebugLevel level, string text, Exception ex, bool throwException = false, [System.Runtime.CompilerServices.CallerMemberName] string action = null)
        {
            text = text ?? "";
            if (ex != null)
            {
                text = Environment.NewLine + text + Environment.NewLine + GetFullMessage(ex) + Environment.NewLine;
                AppCenterManager.LogToCrashes(ex, new Dictionary<string, string>() { { "text", text }, { "action", action } });
            }

            if (level >= MinimalReportingLevel)
            {
                LogAlways(text, action, ex != null ? "Error" : "Info");
            }
            if (throwException)
            {
                throw new CoreException(text, ex);
            }
        }

        /// <summary>
        /// Returns an empty string for a null exception, so callers can concatenate without null
        /// checks.
        /// </summary>
        public string GetFullMessage(Exception ex)
        {
            var exInfo = ex?.GetFullMessage() ?? null;
            return exInfo ?? string.Empty;
        }
    }

}

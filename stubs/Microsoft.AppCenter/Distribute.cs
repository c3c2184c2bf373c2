// Stand-in for the Microsoft.AppCenter.Distribute package (not served here): no release is ever offered; the update action the app answers is kept.
using System;

namespace Microsoft.AppCenter.Distribute
{
    public enum UpdateAction { Update, Postpone }

    public class ReleaseDetails
    {
        public int Id { get; set; }
        public string Version { get; set; }
        public string ShortVersion { get; set; }
        public string ReleaseNotes { get; set; }
        public Uri ReleaseNotesUrl { get; set; }
        public bool MandatoryUpdate { get; set; }
    }

    public static class Distribute
    {
        public static UpdateAction? LastUpdateAction { get; private set; }

        public static void NotifyUpdateAction(UpdateAction action)
        {
            LastUpdateAction = action;
        }
    }
}

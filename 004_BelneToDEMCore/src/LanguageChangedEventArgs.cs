/*
 * Event data for a language switch, holding the previous and the new language exactly as the
 * raiser passed them; both stay read-only after construction.
 */
using System;

namespace BelneTo.DEM.Core
{
    public class LanguageChangedEventArgs : EventArgs
    {
        public LanguageChangedEventArgs(string oldLanguage, string newLanguage)
        {
            this.OldLanguage = oldLanguage;
            this.NewLanguage = newLanguage;
        }

        public string OldLanguage { get; }

        public string NewLanguage { get; }
    }
}

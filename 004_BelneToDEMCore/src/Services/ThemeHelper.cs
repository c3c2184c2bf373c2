/*
 * Returns the theme name saved in preferences under "theme-name" plus the session's user index, or
 * 0 when there is no application or session; index 2 reads "theme-name2". A non-blank result is
 * cached statically and not re-read, even if the user changes. A blank result is looked up again
 * on the next call.
 */
using Xamarin.Essentials;
using Splat;
using Microsoft.AppCenter.Analytics;
using BelneTo.DEM.Core.Services;

namespace BelneTo.DEM.Core.Services
{
    public static class ThemeHelper
    {
        private static string CurrentTheme;

        public static string GetCurrenctTheme()
        {
            if (string.IsNullOrWhiteSpace(CurrentTheme))
                CurrentTheme = Preferences.Get($"theme-name{BelneTo.DEM.Core.DEMApplication.Current?.Session?.UserIndex ?? 0}", "");
            return CurrentTheme;
        }
    }
}

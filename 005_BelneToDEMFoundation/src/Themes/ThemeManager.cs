using System.Collections.Generic;
using BelneTo.DEM.Core;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Themes
{
    /// <summary>
    /// Switches the application's resources between the light and the dark theme and keeps the
    /// choice for the next start. Pages built afterwards take the new colours.
    /// </summary>
    public class ThemeManager : IThemeManager
    {
        /// <summary>
        /// The colours that differ between the themes; every other resource is shared.
        /// </summary>
        protected static readonly Dictionary<string, Dictionary<string, Color>> Palettes = new Dictionary<string, Dictionary<string, Color>>
        {
            ["light"] = new Dictionary<string, Color>
            {
                ["WhiteColor"] = Color.FromHex("#FFFFFF"),
                ["BlackColor"] = Color.FromHex("#17171B"),
                ["BackgroundColor"] = Color.FromHex("#FFFFFF"),
                ["OpositColor"] = Color.FromHex("#17171B"),
                ["LightGrey"] = Color.FromHex("#F4F2F3"),
            },
            ["dark"] = new Dictionary<string, Color>
            {
                ["WhiteColor"] = Color.FromHex("#1E1E24"),
                ["BlackColor"] = Color.FromHex("#F4F2F3"),
                ["BackgroundColor"] = Color.FromHex("#121216"),
                ["OpositColor"] = Color.FromHex("#F4F2F3"),
                ["LightGrey"] = Color.FromHex("#2C2C34"),
            },
        };

        protected readonly ITheme theme;

        public ThemeManager(ITheme theme)
        {
            this.theme = theme;
        }

        /// <summary>
        /// A blank name is the light theme, the default.
        /// </summary>
        public bool UpdateTheme(string name)
        {
            name = string.IsNullOrWhiteSpace(name) ? "light" : name;
            if (!Palettes.TryGetValue(name, out var palette) || !(theme is Theme resources))
            {
                return false;
            }

            foreach (var color in palette)
            {
                resources[color.Key] = color.Value;
            }
            resources.Name = name;
            // The same key ThemeHelper reads at start.
            Preferences.Set($"theme-name{DEMApplication.Current?.Session?.UserIndex ?? 0}", name);
            return true;
        }
    }
}

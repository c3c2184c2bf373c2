using System;
using BelneTo.DEM.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.XamlExtensions
{
    /// <summary>
    /// {ext:Configuration Value=FactoryConfig_...}: the app's configuration value of that name.
    /// </summary>
    [ContentProperty(nameof(Value))]
    public class ConfigurationExtension : IMarkupExtension
    {
        public string Value { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return DEMApplication.Current.Config[this.Value];
        }
    }
}

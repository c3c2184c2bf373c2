using System;
using BelneTo.DEM.Core.XamlExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.XamlExtensions
{
    /// <summary>
    /// {ext:Translate key} or {ext:Translate Value=($!key)}: a binding to the translation of the
    /// key, so the text follows a language change (Translator.Invalidate). A key without a
    /// translation shows as itself. No service provider is needed.
    /// </summary>
    [ContentProperty(nameof(Value))]
    public class TranslateExtension : IMarkupExtension<BindingBase>
    {
        public string Value { get; set; }

        public BindingBase ProvideValue(IServiceProvider serviceProvider)
        {
            return new Binding($"[{this.Value}]", BindingMode.OneWay, source: Translator.Instance);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return this.ProvideValue(serviceProvider);
        }
    }
}

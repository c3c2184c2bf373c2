/*
 * Renders a model object, or each element of a collection, as rows built by reflection, each row a
 * PropertyGrid holding a translated property name on the left and the formatted value on the
 * right. Setting Model is the only thing that rebuilds the rows, and IncludeFields and
 * ExcludeFields are read at that moment. ValueFormatStrings and TranslationStrings are parsed into
 * dictionaries keyed by lowercased property name when they change. All four must therefore be set
 * before Model for a rebuild to use them, since changing them later does not redraw.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.XamlExtensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModelDisplay : StackLayout
    {
        protected ITranslation translation;
        /// <summary>
        /// Lowercased property name mapped to a token string that is passed through
        /// TranslateResourceTokens.
        /// </summary>
        protected Dictionary<string, string> translationStrings = new Dictionary<string, string>();
        /// <summary>
        /// Lowercased property name mapped to a format string, used only for DateTime, decimal,
        /// int, float and double values.
        /// </summary>
        protected Dictionary<string, string> valueFormats = new Dictionary<string, string>();

        public static Xamarin.Forms.BindableProperty ModelProperty =
            Xamarin.Forms.BindableProperty.Create(nameof(ModelProperty), typeof(object), typeof(ModelDisplay), null, BindingMode.OneWay, null, ModelPropertyChanged);

        public static Xamarin.Forms.BindableProperty IncludeFieldsProperty =
            BindableProperty.Create(nameof(IncludeFieldsProperty), typeof(string), typeof(ModelDisplay), null, BindingMode.OneWay);

        public static Xamarin.Forms.BindableProperty ExcludeFieldsProperty =
            BindableProperty.Create(nameof(ExcludeFieldsProperty), typeof(string), typeof(ModelDisplay), null, BindingMode.OneWay);

        public static Xamarin.Forms.BindableProperty ValueFormatStringsProperty =
            BindableProperty.Create(nameof(ValueFormatStringsProperty), typeof(string), typeof(ModelDisplay), null, BindingMode.OneWay, null, ValueFormatStringChanged);

        public static Xamarin.Forms.BindableProperty TranslationStringsProperty =
            BindableProperty.Create(nameof(TranslationStringsProperty), typeof(string), typeof(ModelDisplay), null, BindingMode.OneWay, null, TranslationStringChanged);

        public ModelDisplay()
        {
            InitializeComponent();
            translation = DEMApplication.Current.Translation;
        }

        private static void TranslationStringChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Example: "Name=Title,Price=Cost" becomes {"name":"Title","price":"Cost"}. An empty
            // string splits to one empty pair and throws.
            var translationTuples = newValue.ToString().Split(',');
            var instance = (ModelDisplay)bindable;
            // The dictionary is cleared before parsing, so a bad pair leaves only the pairs parsed
            // before it.
            instance.translationStrings.Clear();

            foreach (var translationTuple in translationTuples)
            {
                var parts = translationTuple.Split('=');

                // A pair with no '=' or with more than one '=' is rejected, so a translation text
                // cannot contain '=' or ','.
                if (parts.Length != 2)
                {
                    throw new ArgumentException("Input string was not in correct format. Use prop1=translation1,prop2=translation2...", "TranslationStrings");
                }

                // Dictionary.Add throws if two keys differ only in case, because both become the
                // same lowercased key.
                instance.translationStrings.Add(parts[0].ToLower(), parts[1]);
            }
        }

        private static void ValueFormatStringChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Example: "Date=dd.MM.yyyy,Amount=N2" maps "date" and "amount" to those formats. A
            // format containing ',' or '=' cannot be expressed here.
            var formatTuples = newValue.ToString().Split(',');
            var instance = (ModelDisplay)bindable;
            instance.valueFormats.Clear();

            foreach (var formatTuple in formatTuples)
            {
                var parts = formatTuple.Split('=');

                if (parts.Length != 2)
                {
                    throw new ArgumentException("Input string was not in correct format. Use prop1=format1,prop2=format2...", "ValueFormatStrings");
                }

                // Duplicate names, compared case-insensitively, throw here, just as in
                // TranslationStringChanged.
                instance.valueFormats.Add(parts[0].ToLower(), parts[1]);
            }
        }

        public object Model { get => GetValue(ModelProperty); set => SetValue(ModelProperty, value); }
        public string IncludeFields { get => (string)GetValue(IncludeFieldsProperty); set => SetValue(IncludeFieldsProperty, value); }
        public string ExcludeFields { get => (string)GetValue(ExcludeFieldsProperty); set => SetValue(ExcludeFieldsProperty, value); }
        public string ValueFormatStrings { get => (string)GetValue(ValueFormatStringsProperty); set => SetValue(ValueFormatStringsProperty, value); }
        public string TranslationStrings { get => (string)GetValue(TranslationStringsProperty); set => SetValue(TranslationStringsProperty, value); }

        private static void ModelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as ModelDisplay).CreateContent(newValue);
        }

        protected virtual void CreateContent(object model)
        {
            // Old rows are always removed first, so a null model leaves the control empty.
            Children.Clear();

            if (model == null)
            {
                return;
            }

            // The entries are not trimmed, so "Name, Price" yields " price", which matches no
            // property. An empty IncludeFields string yields one empty entry, which hides every
            // property.
            var fieldsToInclude = IncludeFields?.Split(',');
            var fieldsToExclude = ExcludeFields?.Split(',');

            // A string model also counts as IEnumerable, so its characters would be rendered one
            // by one.
            if (model is IEnumerable collection)
            {
                foreach (var item in collection)
                {
                    CreateFields(item, fieldsToInclude, fieldsToExclude);
                }
            }
            else
            {
                CreateFields(model, fieldsToInclude, fieldsToExclude);
            }
        }

        protected virtual void CreateFields(object model, string[] fieldsToInclude, string[] fieldsToExclude)
        {
            foreach (var prop in model.GetType().GetRuntimeProperties())
            {
                // Write-only properties and indexers are skipped because they cannot be read
                // without arguments.
                if (!prop.CanRead || prop.GetIndexParameters().Length != 0)
                {
                    continue;
                }

                var propName = prop.Name.ToLower();

                if (fieldsToInclude != null && fieldsToInclude.Length != 0)
                {
                    if (fieldsToInclude.Any(f => f.ToLower() == propName) == false)
                    {
                        continue;
                    }
                }

                // The exclude list is checked after the include list, so a name in both lists is
                // hidden.
                if (fieldsToExclude != null && fieldsToExclude.Length != 0)
                {
                    if (fieldsToExclude.Any(f => f.ToLower() == propName) == true)
                    {
                        continue;
                    }
                }

                // Without an entry, valueFormat stays null and ToString(null) gives the general
                // format.
                valueFormats.TryGetValue(propName, out var valueFormat);
                string propTranslation;

                // An explicit translation string takes priority. Otherwise the lowercased property
                // name itself is used as the translation key.
                if (translationStrings.TryGetValue(propName, out var translationString))
                {
                    propTranslation = TranslationParsingLogic.TranslateResourceTokens(translationString, translation);
                }
                else
                {
                    propTranslation = translation.Translate(propName);
                }

                var itemGrid = new PropertyGrid()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start
                };

                var propLabel = new Label() { Text = propTranslation, HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Start };

                var value = prop.GetValue(model);
                string valueString;

                // Null values are shown as "-" rather than as an empty label.
                if (value == null)
                {
                    valueString = "-";
                }
                else
                {
                    // Any other type, such as long or bool, ignores a configured format and uses
                    // plain ToString.
                    switch (value)
                    {
                        case DateTime castValue:
                            valueString = castValue.ToString(valueFormat);
                            break;

                        case decimal castValue:
                            valueString = castValue.ToString(valueFormat);
                            break;

                        case int castValue:
                            valueString = castValue.ToString(valueFormat);
                            break;

                        case float castValue:
                            valueString = castValue.ToString(valueFormat);
                            break;

                        case double castValue:
                            valueString = castValue.ToString(valueFormat);
                            break;

                        default:
                            valueString = value.ToString();
                            break;
                    }
                }

                // The value color comes from the application resource "LightBlue", with Aquamarine
                // passed as the fallback.
                var valueLabel = new Label() { Text = valueString, TextColor = Application.Current.Resources.TryGetValue("LightBlue", Color.Aquamarine), HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.End };

                // Column 0 holds the name and column 1 holds the value.
                Grid.SetColumn(propLabel, 0);
                Grid.SetColumn(valueLabel, 1);

                itemGrid.Children.Add(propLabel);
                itemGrid.Children.Add(valueLabel);

                // Each readable property adds one row, so a collection of n items with k shown
                // properties produces n×k rows.
                Children.Add(itemGrid);
            }
        }
    }
}

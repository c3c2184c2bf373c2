/*
 * Builds one menu entry whose three bindable properties push each new value straight into child
 * views declared in XAML: the icon into IconV, the translated title into TitleV, and the target
 * string into the first tap recognizer's command parameter. The translation service is fetched in
 * the constructor right after InitializeComponent, so the named children and the recognizer exist
 * before any change callback touches them.
 */
using BelneTo.DEM.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BelneTo.DEM.Core.XamlExtensions;

namespace BelneTo.DEM.Components.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuItem : StackLayout
    {
        /// <summary>
        /// Read by TitleResourceChanged to resolve tokens in the title string, so it must be set
        /// before a title arrives.
        /// </summary>
        protected ITranslation translation;

        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(IconProperty), typeof(AllIcons), typeof(MenuItem), AllIcons.Star, BindingMode.OneWay, null, IconChanged);
        public AllIcons Icon
        {
            get => (AllIcons)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
        private static void IconChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MenuItem).IconV.Icon = (AllIcons)newValue;
        }

        public static readonly BindableProperty TitleResourceProperty =
            BindableProperty.Create(nameof(TitleResourceProperty), typeof(string), typeof(MenuItem), null, BindingMode.OneWay, null, TitleResourceChanged);
        public string TitleResource
        {
            get => (string)GetValue(TitleResourceProperty);
            set => SetValue(TitleResourceProperty, value);
        }
        private static void TitleResourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MenuItem).TitleV.Text = TranslationParsingLogic.TranslateResourceTokens((string)newValue, (bindable as MenuItem).translation);
        }

        public static readonly BindableProperty TargetVmProperty =
            BindableProperty.Create(nameof(TargetVmProperty), typeof(string), typeof(MenuItem), null, BindingMode.OneWay, null, TargetVmChanged);
        public string TargetVm
        {
            get => (string)GetValue(TargetVmProperty);
            set => SetValue(TargetVmProperty, value);
        }
        private static void TargetVmChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((bindable as MenuItem).GestureRecognizers[0] as TapGestureRecognizer).CommandParameter = (string)newValue;
        }

        public MenuItem()
        {
            InitializeComponent();
            translation = DEMApplication.Current.Translation;
        }
    }
}

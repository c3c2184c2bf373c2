/*
 * Defines a content view whose child layout comes from compiled XAML, built when the constructor
 * calls InitializeComponent. It exposes four bindable properties (touch color, touch command, its
 * parameter and display text) that XAML bindings or code can set. Each is registered with a static
 * change callback that Xamarin.Forms invokes after the stored value changes.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RippleButton : ContentView
    {
        /// <summary>
        /// Binds one-way by default; the callback gets the new value boxed as object, hence the
        /// type test inside it.
        /// </summary>
        public static readonly BindableProperty TouchColorProperty = BindableProperty.Create("TouchColor", typeof(Color), typeof(RippleButton), null, BindingMode.OneWay, null, OnTouchColorPropertyChanged);
        public Color TouchColor
        {
            get { return (Color)GetValue(TouchColorProperty); }
            set { SetValue(TouchColorProperty, value); }
        }
        private static void OnTouchColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is Color color)
            {
            }
        }
        public static readonly BindableProperty TouchCommandProperty = BindableProperty.Create("TouchCommand", typeof(ICommand), typeof(RippleButton), default(ICommand), BindingMode.OneWay, null, OnTouchCommandPropertyChanged);
        public ICommand TouchCommand
        {
            get { return (ICommand)GetValue(TouchCommandProperty); }
            set { SetValue(TouchCommandProperty, value); }
        }
        private static void OnTouchCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is ICommand command)
            {
            }
        }
        /// <summary>
        /// The default, default(ICommand), is null, so the parameter starts unset.
        /// </summary>
        public static readonly BindableProperty TouchCommandParametarProperty = BindableProperty.Create("TouchCommandParametar", typeof(object), typeof(RippleButton), default(ICommand), BindingMode.OneWay, null, OnTouchCommandParametarPropertyChanged);
        public object TouchCommandParametar
        {
            get { return GetValue(TouchCommandParametarProperty); }
            set { SetValue(TouchCommandParametarProperty, value); }
        }
        private static void OnTouchCommandParametarPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A pattern test against object matches any non-null value, so this branch is skipped
            // only when the parameter is set to null.
            if (newValue is object parametar)
            {
            }
        }
        /// <summary>
        /// Unlike the other properties this binds two-way by default, so a value set on the control
        /// is pushed back to the bound source.
        /// </summary>
        public static readonly BindableProperty DisplayTextProperty =
            BindableProperty.Create("DisplayText", typeof(string), typeof(RippleButton), default(string), BindingMode.TwoWay, null, OnDisplayTextChangedInternal);

        public RippleButton()
        {
            InitializeComponent();
        }

        public string DisplayText
        {
            get
            {
                return (string)GetValue(DisplayTextProperty);
            }
            set
            {
                SetValue(DisplayTextProperty, value);
            }
        }

        static void OnDisplayTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            // The callback is static and shared by every instance, so the changed control is
            // recovered by cast; as yields null for any other type.
            var control = bindable as RippleButton;
            if (control != null)
            {
                // Reads as "is not null".
                if (newvalue is null == false)
                {
                }
            }
        }
    }
}

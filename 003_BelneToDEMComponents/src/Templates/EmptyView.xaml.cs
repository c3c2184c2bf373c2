/*
 * A compiled-XAML content view whose layout comes from its XAML file, loaded by
 * InitializeComponent. It exposes three bindable properties, ShowRefresh, Message and Kind, for
 * markup, styles or bindings to set. Each CLR property only reads and writes its BindableProperty
 * store, so every path sees the same value.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyView : ContentView
    {
        public EmptyView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Defaults to false, so a refresh option is off unless a caller sets it.
        /// </summary>
        public static BindableProperty ShowRefreshProperty =
            BindableProperty.Create(nameof(ShowRefresh), typeof(bool), typeof(EmptyView), false, BindingMode.Default, null, (b, o, n) =>
            {

            });

        public bool ShowRefresh
        {
            get { return (bool)GetValue(ShowRefreshProperty); }
            set
            {
                SetValue(ShowRefreshProperty, value);
            }
        }


        /// <summary>
        /// The non-null empty default means reading Message before any assignment yields an empty
        /// string rather than null.
        /// </summary>
        public static BindableProperty MessageProperty =
            BindableProperty.Create(nameof(Message), typeof(string), typeof(EmptyView), "", BindingMode.Default, null, (b, o, n) =>
            {

            });

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set
            {
                SetValue(MessageProperty, value);
            }
        }
        /// <summary>
        /// Kind is stored as free text, and no value is checked or interpreted here.
        /// </summary>
        public static BindableProperty KindProperty =
            BindableProperty.Create(nameof(Kind), typeof(string), typeof(EmptyView), "", BindingMode.Default, null, (b, o, n) =>
            {

            });

        public string Kind
        {
            get { return (string)GetValue(KindProperty); }
            set
            {
                SetValue(KindProperty, value);
            }
        }
    }
}

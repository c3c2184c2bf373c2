/*
 * An Entry subclass that holds at most one character and carries two bindable colors. Its
 * constructor attaches a text-changed handler that shortens any longer text and writes it back.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PinEntryField : Entry
    {
        public static readonly BindableProperty UnderLineColorProperty = BindableProperty.Create("UnderLineColorProperty", typeof(Color), typeof(PinEntryField));
        public Color UnderLineColor
        {
            get { return (Color)GetValue(UnderLineColorProperty); }
            set { SetValue(UnderLineColorProperty, value); }
        }

        public static readonly BindableProperty UnderLineTextChangedColorProperty = BindableProperty.Create("UnderLineTextChangedColorProperty", typeof(Color), typeof(PinEntryField));
        public Color UnderLineTextChangedColor
        {
            get { return (Color)GetValue(UnderLineTextChangedColorProperty); }
            set { SetValue(UnderLineTextChangedColorProperty, value); }
        }

        public PinEntryField()
        {
            InitializeComponent();
            // Removing before adding leaves exactly one subscription, even if InitializeComponent
            // already attached this handler.
            TextChanged -= PinEntryField_TextChanged;
            TextChanged += PinEntryField_TextChanged;
        }

        protected virtual void PinEntryField_TextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = sender as Entry;
            var text = entry.Text;
            // Typing "7" after "5" gives "57", which is trimmed to "5", so the newer keystroke is
            // dropped. Setting Text raises this handler again; pasting "123" yields "12", then
            // "1".
            if (text != null && text.Length > 1)
            {
                text = text.Remove(text.Length - 1);
                entry.Text = text;
            }
        }
    }
}

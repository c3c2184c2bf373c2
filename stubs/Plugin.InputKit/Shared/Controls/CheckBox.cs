// Stand-in for the Xamarin.Forms.InputKit package (not served here): a box and a text; a tap toggles IsChecked.
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
    public class CheckBox : StackLayout
    {
        public static readonly BindableProperty TextProperty = Create(nameof(Text), typeof(string), null);
        public static readonly BindableProperty IsCheckedProperty = Create(nameof(IsChecked), typeof(bool), false, BindingMode.TwoWay);
        public static readonly BindableProperty TypeProperty = Create(nameof(Type), typeof(CheckType), CheckType.Check);
        public static readonly BindableProperty BoxBackgroundColorProperty = Create(nameof(BoxBackgroundColor), typeof(Color), Color.Default);
        public static readonly BindableProperty ColorProperty = Create(nameof(Color), typeof(Color), Color.Default);

        private readonly Label box = new Label();
        private readonly Label label = new Label { VerticalOptions = LayoutOptions.Center };

        public CheckBox()
        {
            this.Orientation = StackOrientation.Horizontal;
            this.Children.Add(this.box);
            this.Children.Add(this.label);
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                if (this.IsEnabled)
                {
                    this.IsChecked = !this.IsChecked;
                }
            };
            this.GestureRecognizers.Add(tap);
            this.Refresh();
        }

        public CheckBox(string optionName, int key) : this()
        {
            this.Text = optionName;
            this.Key = key;
        }

        /// <summary>
        /// Only Check exists here, while the package offers more kinds such as Box and Cross;
        /// Refresh also ignores Type and always draws "[✓]" or "[ ]".
        /// </summary>
        public enum CheckType
        {
            Check
        }

        public int Key { get; set; }
        public string Text { get => (string)this.GetValue(TextProperty); set => this.SetValue(TextProperty, value); }
        public bool IsChecked { get => (bool)this.GetValue(IsCheckedProperty); set => this.SetValue(IsCheckedProperty, value); }
        public CheckType Type { get => (CheckType)this.GetValue(TypeProperty); set => this.SetValue(TypeProperty, value); }
        public Color BoxBackgroundColor { get => (Color)this.GetValue(BoxBackgroundColorProperty); set => this.SetValue(BoxBackgroundColorProperty, value); }
        public Color Color { get => (Color)this.GetValue(ColorProperty); set => this.SetValue(ColorProperty, value); }

        private static BindableProperty Create(string name, System.Type type, object defaultValue, BindingMode mode = BindingMode.OneWay)
        {
            return BindableProperty.Create(name, type, typeof(CheckBox), defaultValue, mode, propertyChanged: (b, o, n) => ((CheckBox)b).Refresh());
        }

        private void Refresh()
        {
            this.box.Text = this.IsChecked ? "[✓]" : "[ ]";
            this.box.BackgroundColor = this.BoxBackgroundColor;
            this.box.TextColor = this.Color;
            this.label.Text = this.Text;
        }
    }
}

/*
 * Shows one font glyph as a tappable label. Setting Icon turns the enum value into a one-character
 * Text, and the constructor picks the icon font per platform. Setting Command installs a tap
 * recognizer that runs whatever Command and CommandParametar hold when tapped.
 */
using Xamarin.Forms;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Components.Controls
{
    public class IconView : Label
    {
        public Command Command
        {
            get => (Command)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        static void OnCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is IconView ctrl && newValue is Command command)
            {
                // Clearing keeps a single tap recognizer however often Command is set, but also
                // drops recognizers added elsewhere. A null Command skips this block, so the old
                // recognizer stays and its tap does nothing.
                ctrl.GestureRecognizers.Clear();
                TapGestureRecognizer tapGesture = new TapGestureRecognizer();
                // Both properties are read at tap time, so a later parameter change needs no
                // re-registration.
                tapGesture.Tapped += (s, e) => { ctrl.Command?.Execute(ctrl.CommandParametar); };
                ctrl.GestureRecognizers.Add(tapGesture);
            }
        }

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(Command), typeof(IconView), null,
            propertyChanged: OnCommandPropertyChanged);


        public object CommandParametar
        {
            get => GetValue(CommandParametarProperty);
            set => SetValue(CommandParametarProperty, value);
        }
        static void OnCommandParametarPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        public static readonly BindableProperty CommandParametarProperty =
            BindableProperty.Create(nameof(CommandParametar), typeof(object), typeof(IconView), null,
            propertyChanged: OnCommandParametarPropertyChanged);

        /// <summary>
        /// Each AllIcons value is used directly as its glyph's character code in the icon font.
        /// </summary>
        static void IconChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as IconView).Text = ((char)(AllIcons)newValue).ToString();
        }

        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(IconProperty), typeof(AllIcons), typeof(IconView), AllIcons.Image, BindingMode.OneWay, null, IconChanged);
        public AllIcons Icon
        {
            get
            {
                return (AllIcons)GetValue(IconProperty);
            }
            set
            {
                SetValue(IconProperty, value);
            }
        }

        public IconView()
        {
            // The changed callback does not run for the default Image value, so Text is set here.
            Text = ((char)Icon).ToString();
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    FontFamily = "Syvafen-Multi-Channel-Mobile";
                    break;
                case Device.Android:
                    FontFamily = "Syvafen-Multi-Channel-Mobile";
                    break;
            }
        }
    }
}

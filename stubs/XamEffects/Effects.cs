// Stand-in for the XamEffects package (not served here): touch colour, tap command attached properties and a bordered view.
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace XamEffects
{
    public static class Effects
    {
        // Nothing to register: the attached properties below do the work themselves.
        public static void Init()
        {
        }
    }

    /// <summary>
    /// Only stores the colour and shows no touch highlight, unlike the package, which colours the
    /// view while it is pressed.
    /// </summary>
    public static class TouchEffect
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.CreateAttached(
            "Color", typeof(Color), typeof(TouchEffect), Color.Default);

        public static Color GetColor(BindableObject view) => (Color)view.GetValue(ColorProperty);

        public static void SetColor(BindableObject view, Color value) => view.SetValue(ColorProperty, value);
    }

    /// <summary>
    /// Taps come through a plain TapGestureRecognizer rather than the package's platform touch
    /// effect, so no press feedback goes with them.
    /// </summary>
    public static class Commands
    {
        private const string TapClassId = "XamEffects.Commands.Tap";

        public static readonly BindableProperty TapProperty = BindableProperty.CreateAttached(
            "Tap", typeof(ICommand), typeof(Commands), null, propertyChanged: OnTapChanged);

        public static readonly BindableProperty TapParameterProperty = BindableProperty.CreateAttached(
            "TapParameter", typeof(object), typeof(Commands), null);

        public static ICommand GetTap(BindableObject view) => (ICommand)view.GetValue(TapProperty);

        public static void SetTap(BindableObject view, ICommand value) => view.SetValue(TapProperty, value);

        public static object GetTapParameter(BindableObject view) => view.GetValue(TapParameterProperty);

        public static void SetTapParameter(BindableObject view, object value) => view.SetValue(TapParameterProperty, value);

        // One recognizer per view; a tap runs the command and parameter that are set at that moment.
        private static void OnTapChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != null && bindable is View view && !view.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.ClassId == TapClassId))
            {
                var tap = new TapGestureRecognizer { ClassId = TapClassId };
                tap.Tapped += (s, e) =>
                {
                    var command = GetTap(view);
                    var parameter = GetTapParameter(view);
                    if (command != null && command.CanExecute(parameter))
                    {
                        command.Execute(parameter);
                    }
                };
                view.GestureRecognizers.Add(tap);
            }
        }
    }
}

/*
 * Holds a start and an end colour as bindable properties on a stack layout, defaulting to green
 * and red and binding two-way by default. Setting either colour only stores it through SetValue,
 * because both change callbacks are empty, and the class itself does no drawing with the colours.
 */
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Components
{
    public class GradientBoxView : StackLayout
    {
        public static BindableProperty StartColorProperty = BindableProperty.Create(
            nameof(StartColor),
            typeof(Color),
            typeof(GradientBoxView),
            Color.Green,
            BindingMode.TwoWay,
            propertyChanged: (b, o, n) =>
            {

            });

        public static BindableProperty EndColorProperty = BindableProperty.Create(
            nameof(EndColor),
            typeof(Color),
            typeof(GradientBoxView),
            Color.Red,
            BindingMode.TwoWay,
            propertyChanged: (b, o, n) =>
            {

            });


        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }

        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }
        public GradientBoxView() : base()
        {

        }
    }
}

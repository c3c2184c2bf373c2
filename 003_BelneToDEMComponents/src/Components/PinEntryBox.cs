/*
 * Wraps a separate implementation object in a bindable ContentView. The constructor creates the
 * implementation, gives it a reference back to this wrapper and shows its view as Content. Two
 * bindable properties, a command and a NumericKeyboard, pass each new value to the implementation
 * through their change callbacks, so binding or assigning either one reconfigures it. SetFocus
 * focuses this view first and then the implementation.
 */
using Xamarin.Forms;
using BelneTo.DEM.Components.Components.Implementations;

namespace BelneTo.DEM.Components.Components
{
    public class PinEntryBox : ContentView
    {
        /// <summary>
        /// Defaults to null with TwoWay binding, so the callback reaches the implementation only
        /// once a different command is set.
        /// </summary>
        public static readonly BindableProperty PinEnteredCommandProperty =
            BindableProperty.Create(
                propertyName: "PinEnteredCommandProperty",
                returnType: typeof(Command),
                declaringType: typeof(PinEntryBox),
                defaultValue: default(Command),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: PinEnteredCommandChanged);

        public static readonly BindableProperty PinKeyboardProperty =
            BindableProperty.Create(
                propertyName: "PinKeyboardProperty",
                returnType: typeof(NumericKeyboard),
                declaringType: typeof(PinEntryBox),
                defaultValue: default(NumericKeyboard),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: KeyboardChanged);

        /// <summary>
        /// This field's type has the same simple name as this class, so it is fully qualified to
        /// select the implementation rather than this wrapper.
        /// </summary>
        protected BelneTo.DEM.Components.Components.Implementations.PinEntryBox actualComponent;

        public PinEntryBox()
        {
            actualComponent = new Implementations.PinEntryBox();
            actualComponent.SetHolder(this);

            Content = actualComponent.GetView();
        }

        public Command PinEnteredCommand
        {
            get => (Command)GetValue(PinEnteredCommandProperty);
            set => SetValue(PinEnteredCommandProperty, value);
        }

        private static void PinEnteredCommandChanged(
            BindableObject bindable,
            System.Object oldValue,
            System.Object newValue)
        {
            ((PinEntryBox)bindable).actualComponent.SetPinEnteredCommand((Command)newValue);
        }

        public NumericKeyboard PinKeyboard
        {
            get => (NumericKeyboard)GetValue(PinKeyboardProperty);
            set => SetValue(PinKeyboardProperty, value);
        }

        /// <summary>
        /// Runs only when the value changes, and the cast passes null through when the keyboard is
        /// cleared.
        /// </summary>
        private static void KeyboardChanged(
            BindableObject bindable,
            System.Object oldValue,
            System.Object newValue)
        {
            ((PinEntryBox)bindable).actualComponent.SetPinKeyboard((NumericKeyboard)newValue);
        }

        public void SetFocus()
        {
            Focus();
            actualComponent.SetFoucs();
        }
    }
}

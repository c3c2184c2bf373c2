/*
 * Checkbox drawn by a Lottie animation view that comes from the XAML part of the class. A tap on
 * the animation flips IsChecked. The property's change callback plays the check animation when the
 * value becomes true and resets the view when it becomes false. Dispose releases the animation and
 * detaches the tap handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnimatedCheckbox : ContentView, IDisposable
    {
        /// <summary>
        /// The binding is two-way, so a tap writes the new state back to the bound source; the
        /// default value is false.
        /// </summary>
        public static BindableProperty IsCheckedProperty = BindableProperty.Create(
            propertyName: nameof(IsChecked),
            returnType: typeof(bool),
            declaringType: typeof(AnimatedCheckbox),
            propertyChanged: IsCheckedChanged,
            defaultBindingMode: BindingMode.TwoWay);

        public AnimatedCheckbox()
        {
            this.InitializeComponent();
            this.acbAnimationView.OnClick += Checkbox_OnClick;
        }

        public bool IsChecked
        {
            get
            {
                return (bool)this.GetValue(IsCheckedProperty);
            }

            set
            {
                this.SetValue(IsCheckedProperty, value);
            }
        }

        /// <summary>
        /// Runs only on real value changes; the empty first branch ignores bindables of any other
        /// type.
        /// </summary>
        private static void IsCheckedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is AnimatedCheckbox animatedCheckbox))
            {
            }
            else if ((bool)newValue)
            {
                animatedCheckbox.acbAnimationView.Play();
            }
            else
            {
                animatedCheckbox.Reset();
            }
        }

        private void Reset()
        {
            try
            {
                this.acbAnimationView.IsVisible = false;
                this.acbAnimationView.Pause();
                // Clearing the name first makes the next assignment a real property change, so the
                // same file is loaded again rather than the assignment being ignored.
                this.acbAnimationView.Animation = string.Empty;
                this.acbAnimationView.Animation = "_DEM_check.json";
                this.acbAnimationView.IsVisible = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only toggles the property; playing or resetting the animation happens in
        /// IsCheckedChanged.
        /// </summary>
        private void Checkbox_OnClick(object sender, EventArgs e)
        {
            this.IsChecked = !this.IsChecked;
        }

        public void Dispose()
        {
            try
            {
                this.acbAnimationView.Animation = null;
                this.acbAnimationView.OnClick -= Checkbox_OnClick;
            }
            catch { }
        }
    }
}

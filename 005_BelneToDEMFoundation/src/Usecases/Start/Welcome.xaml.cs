/*
 * Sizes the login button's grid column span: it starts at two columns and, once a StartViewModel
 * becomes the binding context, narrows to one column if biometrics are available.
 */
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Components.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Foundation.Components;

namespace BelneTo.DEM.Foundation.Usecases.Start
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Welcome : ContentView
    {
        public Welcome()
        {
            InitializeComponent();

            // Two columns is the default until a StartViewModel is bound.
            btnLogin.SetValue(Grid.ColumnSpanProperty, 2);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A binding context of any other type leaves the current span unchanged.
            if (BindingContext is StartViewModel startVm)
            {
                if (startVm.IsBiometricsAvailable)
                    btnLogin.SetValue(Grid.ColumnSpanProperty, 1);
                else
                    btnLogin.SetValue(Grid.ColumnSpanProperty, 2);
            }
        }
    }
}
